using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Eds file parser class
    /// </summary>
    public class EDSFileParser : IDisposable
    {
        #region Constants

        /// <summary>
        /// Comment content Regex pattern
        /// </summary>
        private static readonly string edsCommentPattern = @"\$.*$";

        /// <summary>
        /// Section content Regex pattern
        /// </summary>
        private static readonly string edsSecttionPattern = @"^\[.+\]$";

        /// <summary>
        /// Double quote string
        /// </summary>
        private static readonly string doubleQuoteString = @"""";

        /// <summary>
        /// Semicolon string
        /// </summary>
        private static readonly string semiColonString = @";";

        /// <summary>
        /// Equal string
        /// </summary>
        private static readonly string equalString = @"=";

        #endregion Constants

        #region Fields

        /// <summary>
        /// Dispose flag
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// Eds file path
        /// </summary>
        private string m_filePath = null;

        /// <summary>
        /// All sections dictionary
        /// </summary>
        private Dictionary<string, SectionBase> m_sectionDictionary = null;

        #region Normal Section Fields

        /// <summary>
        /// File section
        /// </summary>
        private FileSection m_fileSection = null;

        /// <summary>
        /// Device section
        /// </summary>
        private DeviceSection m_deviceSection = null;

        /// <summary>
        /// Device classification section
        /// </summary>
        private DeviceClassificationSection m_deviceClassificationSection = null;

        /// <summary>
        /// Params section
        /// </summary>
        private ParamsSection m_paramsSection = null;

        /// <summary>
        /// Groups section
        /// </summary>
        private GroupsSection m_groupsSection = null;

        /// <summary>
        /// Assembly section
        /// </summary>
        private AssemblySection m_assemblySection = null;

        /// <summary>
        /// ConnectionManager section
        /// </summary>
        private ConnectionManagerSection m_connectionManagerSection = null;

        #endregion Normal Section Fields

        #region Extended Section Fields

        /// <summary>
        /// Capacity section
        /// </summary>
        private CapacitySection m_capacitySection = null;

        /// <summary>
        /// Modular section
        /// </summary>
        private ModularSection m_modularSection = null;

        #endregion Extended Section Fields

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets the all sections dictionary
        /// </summary>
        public Dictionary<string, SectionBase> SectionDictionary
        {
            get { return m_sectionDictionary; }
        }

        #region Normal Section Properties

        /// <summary>
        /// Gets the file section
        /// </summary>
        public FileSection FileSection
        {
            get { return m_fileSection; }
        }

        /// <summary>
        /// Gets the device section
        /// </summary>
        public DeviceSection DeviceSection
        {
            get { return m_deviceSection; }
        }

        /// <summary>
        /// Gets the device classification section
        /// </summary>
        public DeviceClassificationSection DeviceClassificationSection
        {
            get { return m_deviceClassificationSection; }
        }

        /// <summary>
        /// Gets the params section
        /// </summary>
        public ParamsSection ParamsSection
        {
            get { return m_paramsSection; }
        }

        /// <summary>
        /// Gets the group section
        /// </summary>
        public GroupsSection GroupsSection
        {
            get { return m_groupsSection; }
        }

        /// <summary>
        /// Gets the assembly section
        /// </summary>
        public AssemblySection AssemblySection
        {
            get { return m_assemblySection; }
        }

        /// <summary>
        /// Gets the connection manager
        /// </summary>
        public ConnectionManagerSection ConnectionManagerSection
        {
            get { return m_connectionManagerSection; }
        }

        #endregion Normal Section Properties

        #region Extended Section Properties

        /// <summary>
        /// Gets the capacity section
        /// </summary>
        public CapacitySection CapacitySection
        {
            get { return m_capacitySection; }
        }

        /// <summary>
        /// Gets the modular section
        /// </summary>
        public ModularSection ModularSection
        {
            get { return m_modularSection; }
        }

        #endregion Extended Section Properties

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the EDSFileParser class.
        /// </summary>
        /// <param name="filePath">eds file path</param>
        public EDSFileParser(string filePath)
        {
            m_filePath = filePath;
        }

        #endregion Constructors

        #region Methods

        #region Public Methods

        /// <summary>
        /// Parse the eds file
        /// </summary>
        /// <returns>parse state</returns>
        public ParseState Parse()
        {
            // Every outcome maps to a ParseState rather than an exception, and anything thrown and
            // not caught by the steps below ends as SystemError. Clearing first lets one instance
            // parse again without keeping sections from an earlier run.
            try
            {
                // unparse
                ClearParseData();

                // load
                List<string> fileLoadList = null;
                ParseState ret = this.Load(out fileLoadList);
                if (ret != ParseState.Normal)
                {
                    // Failures up to section creation drop everything built so far, disposing the
                    // sections already stored.
                    ClearParseData();
                    return ret;
                }

                // split eds
                Dictionary<string, Dictionary<string, string>> fileLoadDictionary = null;
                ret = this.ParseFile(fileLoadList, out fileLoadDictionary);
                if (ret != ParseState.Normal)
                {
                    ClearParseData();
                    return ret;
                }

                // create
                ret = CreateTargetSection(fileLoadDictionary);
                if (ret != ParseState.Normal)
                {
                    ClearParseData();
                    return ret;
                }

                // set Normal Section
                SectionBase section = null;
                // Lookups here ignore case because m_sectionDictionary uses OrdinalIgnoreCase. The
                // cast matches for a known name, since such names are only built through their
                // m_creates entry. A stored null value, meaning a section with no entries, leaves
                // the field null.
                if (m_sectionDictionary.TryGetValue(ParseConstant.File, out section))
                {
                    this.m_fileSection = (FileSection)section;
                }

                // File and Device are the only required sections. Without either one, even if its
                // header is present but empty, the result is FileParseError. The other sections
                // may stay null.
                if (this.m_fileSection == null)
                {
                    return ParseState.FileParseError;
                }

                if (m_sectionDictionary.TryGetValue(ParseConstant.Device, out section))
                {
                    this.m_deviceSection = (DeviceSection)section;
                }

                if (this.m_deviceSection == null)
                {
                    return ParseState.FileParseError;
                }

                if (m_sectionDictionary.TryGetValue(ParseConstant.DeviceClassification, out section))
                {
                    this.m_deviceClassificationSection = (DeviceClassificationSection)section;
                }

                if (m_sectionDictionary.TryGetValue(ParseConstant.Params, out section))
                {
                    this.m_paramsSection = (ParamsSection)section;
                }

                if (m_sectionDictionary.TryGetValue(ParseConstant.Groups, out section))
                {
                    this.m_groupsSection = (GroupsSection)section;
                }

                if (m_sectionDictionary.TryGetValue(ParseConstant.Assembly, out section))
                {
                    this.m_assemblySection = (AssemblySection)section;
                }

                if (m_sectionDictionary.TryGetValue(ParseConstant.ConnectionManager, out section))
                {
                    this.m_connectionManagerSection = (ConnectionManagerSection)section;
                }

                if (m_sectionDictionary.TryGetValue(ParseConstant.Capacity, out section))
                {
                    this.m_capacitySection = (CapacitySection)section;
                }

                if (m_sectionDictionary.TryGetValue(ParseConstant.Modular, out section))
                {
                    this.m_modularSection = (ModularSection)section;
                }

                // set section's field references
                ret = this.SetReference();
                if (ret != ParseState.Normal)
                {
                    return ret;
                }
            }
            catch (System.Exception)
            {
                return ParseState.SystemError;
            }

            // normal return
            return ParseState.Normal;
        }

        #region Dispose Methods

        /// <summary>
        /// Dispose allocated resources by this class.
        /// </summary>
        public void Dispose()
        {
            // The finalizer is suppressed once managed cleanup has run, so sections are not
            // disposed a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose allocated resources by this class.
        /// </summary>
        /// <param name="isDisposing">resource free flag</param>
        protected virtual void Dispose(bool isDisposing)
        {
            // Repeat calls do nothing.
            if (m_disposed)
            {
                return;
            }

            // Only an explicit Dispose touches the section objects; on the finalizer path they may
            // already have been finalized.
            if (isDisposing)
            {
                m_filePath = null;

                ClearParseData();
            }

            m_disposed = true;
        }

        #endregion Dispose Methods

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Finalize operation
        /// </summary>
        ~EDSFileParser()
        {
            // Runs only if Dispose was never called, and releases nothing managed.
            Dispose(false);
        }

        /// <summary>
        /// Load eds file
        /// </summary>
        /// <param name="fileLoadList">loaded lines</param>
        /// <returns>parse state</returns>
        private ParseState Load(out List<string> fileLoadList)
        {
            fileLoadList = null;

            // A missing file and any read failure both report FileReadError; fileLoadList stays
            // null on every failure path.
            try
            {
                // check file exist
                if (!System.IO.File.Exists(m_filePath))
                {
                    return ParseState.FileReadError;
                }

                // read all lines
                List<string> tempLoadList = new List<string>();
                // StreamReader without an encoding reads UTF-8 and switches encoding on a byte
                // order mark. ReadLine splits on CR, LF or CRLF and drops the terminators. An
                // empty file gives an empty list, which ParseFile then rejects.
                using (StreamReader sr = new StreamReader(m_filePath))
                {
                    string line = string.Empty;

                    while ((line = sr.ReadLine()) != null)
                    {
                        tempLoadList.Add(line);
                    }
                }

                fileLoadList = tempLoadList;
            }
            catch (System.Exception)
            {
                return ParseState.FileReadError;
            }

            // normal return
            return ParseState.Normal;
        }

        /// <summary>
        /// Parse file
        /// </summary>
        /// <param name="fileLoadList">file content list</param>
        /// <param name="fileLoadDictionary">file load dictionary</param>
        /// <returns>parse state</returns>
        private ParseState ParseFile(List<string> fileLoadList, out Dictionary<string, Dictionary<string, string>> fileLoadDictionary)
        {
            fileLoadDictionary = null;

            try
            {
                // create file load dictionary
                Dictionary<string, Dictionary<string, string>> tempLoadDic = new Dictionary<string, Dictionary<string, string>>();

                // temporary section name
                string tempSecName = string.Empty;

                // temporary section contents
                List<string> tempSecDatas = new List<string>();

                // parse contents
                foreach (var fileLoad in fileLoadList)
                {
                    // remove comment from loaded line
                    string lineStr = string.Empty;
                    // Everything from the first '$' to the end of the line is removed before
                    // trimming, so a line holding only a comment becomes empty and is skipped.
                    lineStr = Regex.Replace(fileLoad, edsCommentPattern, string.Empty);
                    lineStr = lineStr.Trim();

                    if (string.IsNullOrEmpty(lineStr))
                    {
                        // empty line
                        continue;
                    }

                    // A header is a trimmed line starting with '[' and ending with ']', with at
                    // least one character between them. The name keeps inner spaces, so '[ File ]'
                    // yields ' File '. A new header flushes the section collected so far. Lines
                    // before the first header gather under an empty name and are discarded here.
                    if (Regex.IsMatch(lineStr, edsSecttionPattern))
                    {
                        // section content
                        if (!string.IsNullOrEmpty(tempSecName) && tempSecDatas.Count > 0)
                        {
                            // A header followed by no entry lines adds nothing. ParseSection may
                            // return null, which is stored as is and later treated as an empty
                            // section.
                            Dictionary<string, string> secDic = this.ParseSection(tempSecDatas);

                            // modular eds has multiple dev_desc_item
                            Dictionary<string, string> tempSecDic = null;
                            // A repeated section name merges into the earlier one, and the earlier
                            // value wins on a shared key: [Device] A=1; then [Device] A=2; B=3;
                            // gives A=1, B=3. Names are compared with case here, so [File] and
                            // [FILE] stay apart. They then collide in the case-insensitive
                            // m_sectionDictionary, where adding the second one ends the parse with
                            // SystemError.
                            if (tempLoadDic.TryGetValue(tempSecName, out tempSecDic))
                            {
                                // set tempSecDic to dictionary
                                tempLoadDic[tempSecName] = tempSecDic.Concat(secDic.Where(pair => !tempSecDic.ContainsKey(pair.Key))).ToDictionary(pair => pair.Key, pair => pair.Value);
                            }
                            else
                            {
                                tempLoadDic.Add(tempSecName, secDic);
                            }
                        }

                        // clear section contents
                        tempSecDatas.Clear();

                        // remove brackets
                        tempSecName = lineStr.Substring(1, lineStr.Length - 2);
                    }
                    else
                    {
                        // parameter content
                        tempSecDatas.Add(lineStr);
                        continue;
                    }
                }

                // for end line
                if (!string.IsNullOrEmpty(tempSecName) && tempSecDatas.Count > 0)
                {
                    // The last section has no following header to flush it, so it is flushed here
                    // with the same merge rules.
                    Dictionary<string, string> secDic = this.ParseSection(tempSecDatas);

                    // modular eds has multiple dev_desc_item
                    Dictionary<string, string> tempSecDic = null;
                    if (tempLoadDic.TryGetValue(tempSecName, out tempSecDic))
                    {
                        // set tempSecDic to dictionary
                        tempLoadDic[tempSecName] = tempSecDic.Concat(secDic.Where(pair => !tempSecDic.ContainsKey(pair.Key))).ToDictionary(pair => pair.Key, pair => pair.Value);
                    }
                    else
                    {
                        tempLoadDic.Add(tempSecName, secDic);
                    }
                }

                // clear section variables
                tempSecName = string.Empty;
                tempSecDatas.Clear();

                // return error when file load dictionary is empty
                if (tempLoadDic.Count == 0)
                {
                    // A file with no section holding at least one entry line is treated as
                    // malformed.
                    return ParseState.FileParseError;
                }

                fileLoadDictionary = tempLoadDic;
            }
            catch (System.Exception)
            {
                return ParseState.SystemError;
            }

            // normal return
            return ParseState.Normal;
        }

        /// <summary>
        /// Parse eds file section
        /// </summary>
        /// <param name="lines">content list</param>
        /// <returns>file content dictionary</returns>
        private Dictionary<string, string> ParseSection(List<string> lines)
        {
            try
            {
                // An entry may span several lines and ends only when the accumulated text ends
                // with ';'. Lines are joined with no separator, so 'Params = 1,' then '2;' become
                // 'Params = 1,2;'.
                Dictionary<string, string> lineContents = new Dictionary<string, string>();
                string tempLine = string.Empty;
                foreach (var line in lines)
                {
                    // line connection
                    if (tempLine.EndsWith(doubleQuoteString, StringComparison.Ordinal) &&
                        line.StartsWith(doubleQuoteString, StringComparison.Ordinal))
                    {
                        // When one piece ends with a quote and the next starts with one, both
                        // quotes are dropped so the strings run together: "abc" followed by "def";
                        // gives "abcdef";.
                        tempLine = tempLine.Substring(0, tempLine.Length - 1);
                        tempLine += line.Substring(1);
                    }
                    else
                    {
                        tempLine += line;
                    }

                    // The key is the text before the first '=', so values may hold '='. The value
                    // drops that '=' and the final ';'. For 'A=1;' (length 4, '=' at index 1) the
                    // value is Substring(2, 1), which is "1".
                    if (tempLine.EndsWith(semiColonString, StringComparison.Ordinal))
                    {
                        // -1 following -2 are delete semicolon, index 0 is not need
                        int equalIndex = tempLine.IndexOf(equalString, StringComparison.Ordinal);

                        // exclude no data including '='
                        if (equalIndex < 1)
                        {
                            // A closed entry with no '=', or with '=' as its first character,
                            // fails the whole section, not just that entry.
                            return null;
                        }

                        // divide key and value by only first '='
                        string key = tempLine.Substring(0, equalIndex).Trim();

                        // remove semicolon
                        string value = tempLine.Substring(equalIndex + 1, tempLine.Length - equalIndex - 2).Trim();

                        // remove duplication of key
                        if (!lineContents.ContainsKey(key))
                        {
                            // The first entry with a given key is kept; later duplicates within
                            // the section are ignored.
                            lineContents.Add(key, value);
                        }

                        // clear temporary line
                        tempLine = string.Empty;
                    }
                }

                // Text still open at the end, with no closing ';', is dropped.
                return lineContents;
            }
            catch (System.Exception)
            {
                // Callers get null here as well as for a malformed entry.
                return null;
            }
        }

        /// <summary>
        /// Create target section
        /// </summary>
        /// <param name="fileLoadDictionary">loaded eds file</param>
        /// <returns>parse state</returns>
        private ParseState CreateTargetSection(Dictionary<string, Dictionary<string, string>> fileLoadDictionary)
        {
            // Sections are stored under their name from the file in a case-insensitive dictionary,
            // which the named lookups in Parse rely on.
            ParseState result = ParseState.FileParseError;

            try
            {
                // create parse section dictionary
                m_sectionDictionary = new Dictionary<string, SectionBase>(StringComparer.OrdinalIgnoreCase);

                foreach (var data in fileLoadDictionary)
                {
                    // create section
                    SectionBase section = null;
                    // Creation stops at the first section that fails to create or parse. Sections
                    // stored before it stay in m_sectionDictionary for ClearParseData to dispose.
                    ParseState ret = this.CreateSection(data.Key, data.Value, out section);
                    if (ret != ParseState.Normal)
                    {
                        return ret;
                    }

                    // A section with no entries is stored as a null value and skips its own Parse.
                    if (section != null)
                    {
                        // section's parse
                        result = section.Parse();
                        if (result != ParseState.Normal)
                        {
                            return result;
                        }
                    }

                    // add section dictionary
                    m_sectionDictionary.Add(data.Key, section);
                }
            }
            catch (System.Exception)
            {
                return ParseState.SystemError;
            }

            // normal return
            return ParseState.Normal;
        }

        /// <summary>
        /// Section dictionary
        /// </summary>
        private static Dictionary<string, Func<string, Dictionary<string, string>, SectionBase>> m_creates = null;

        /// <summary>
        /// Maps each known section name to its constructor, ignoring case. A new section type needs
        /// an entry here, plus a field, property and lookup in Parse, to be exposed as its own
        /// property.
        /// </summary>
        static EDSFileParser()
        {
            m_creates = null;
            m_creates = new Dictionary<string, Func<string, Dictionary<string, string>, SectionBase>>(StringComparer.OrdinalIgnoreCase)
                    {
                        {ParseConstant.File, (k, val) => { return (SectionBase)(new FileSection(k, val)); }},
                        {ParseConstant.Device,(k, val) => { return (SectionBase)(new DeviceSection(k, val)); }},
                        {ParseConstant.DeviceClassification,(k, val) => { return (SectionBase)(new DeviceClassificationSection(k, val)); }},
                        {ParseConstant.Params,(k, val) => { return (SectionBase)(new ParamsSection(k, val)); }},
                        {ParseConstant.Groups,(k, val) => { return (SectionBase)(new GroupsSection(k, val)); }},
                        {ParseConstant.Assembly,(k, val) => { return (SectionBase)(new AssemblySection(k, val)); }},
                        {ParseConstant.ConnectionManager,(k, val) => { return (SectionBase)(new ConnectionManagerSection(k, val)); }},
                        {ParseConstant.Capacity,(k, val) => { return (SectionBase)(new CapacitySection(k, val)); }},
                        {ParseConstant.Modular,(k, val) => { return (SectionBase)(new ModularSection(k, val)); }}
                    };


        }


        /// <summary>
        /// Create section according to section dictionary
        /// </summary>
        /// <param name="key">section name</param>
        /// <param name="entriesDic">section dictionary elements</param>
        /// <param name="section">created section or null</param>
        /// <returns>parse state</returns>
        private ParseState CreateSection(string key, Dictionary<string, string> entriesDic, out SectionBase section)
        {
            // A null or empty entry set returns Normal with a null section, so empty sections
            // never fail the file.
            section = null;

            try
            {
                if (entriesDic == null || entriesDic.Count == 0)
                {
                    section = null;

                    // recognize empty as normal
                    return ParseState.Normal;
                }

                if (m_creates == null)
                {
                    section = null;
                    return ParseState.SystemError;
                }

                Func<string, Dictionary<string, string>, SectionBase> create = null;
                // A name with no constructor becomes an UnknownSection, so unrecognised sections
                // are kept and parsed rather than rejected.
                if (m_creates.TryGetValue(key, out create))
                {
                    // create known section
                    section = create(key, entriesDic);

                    return ParseState.Normal;
                }
                else
                {
                    // unknown section 
                    section = new UnknownSection(key, entriesDic);
                }
            }
            catch (System.Exception)
            {
                section = null;
                return ParseState.SystemError;
            }

            // normal return
            return ParseState.Normal;
        }

        /// <summary>
        /// Clear parse data
        /// </summary>
        private void ClearParseData()
        {
            // Null values are stored for empty sections, hence the null check before Dispose.
            if (m_sectionDictionary != null)
            {
                foreach (var section in m_sectionDictionary.Values)
                {
                    if (section != null)
                    {
                        section.Dispose();
                    }
                }

                m_sectionDictionary = null;
            }

            #region Nomal Section
            m_fileSection = null;
            m_deviceSection = null;
            m_deviceClassificationSection = null;
            m_paramsSection = null;
            m_groupsSection = null;
            m_assemblySection = null;
            m_connectionManagerSection = null;
            #endregion

            #region Extended Section
            m_capacitySection = null;
            m_modularSection = null;
            #endregion
        }

        /// <summary>
        /// Set section's field references.
        /// </summary>
        /// <returns>parse state</returns>
        private ParseState SetReference()
        {
            // Params is linked first because the Assembly, ConnectionManager and Modular sections
            // are then handed ParamsSection. That argument is null when the file has no Params
            // section.
            ParseState ret = ParseState.Normal;
            // Section Owner Parser 
            try
            {
                // set params reference in all entries.
                //   PARAMS_TAG is bit_item reference for AssembySection PARAMS.
                //   PARAMS_TAG is bit_item reference for ConnectionManagerSection CONFIG_OWNER_PARAMS, TRANSPORT_TYPER_PARAMS and CONNECTION_PARAMS.
                if (this.ParamsSection != null)
                {
                    ret = this.ParamsSection.SetReference();
                    if (ret != ParseState.Normal)
                    {
                        return ret;
                    }
                }

                // set assembly reference.
                if (this.AssemblySection != null)
                {
                    // set owner parser
                    ret = this.AssemblySection.SetReference(this.ParamsSection);
                    if (ret != ParseState.Normal)
                    {
                        return ret;
                    }
                }

                // set connection manager reference.
                if (this.ConnectionManagerSection != null)
                {
                    // set owner parser PARAMS_TAG is bit_item reference for ConnectionManagerSection CONFIG_OWNER_PARAMS, TRANSPORT_TYPE_PARAMS and CONNECTION_PARAMS.
                    ret = this.ConnectionManagerSection.SetReference(this.ParamsSection);
                    // Both ConnectionManager links run after the Assembly section has already been
                    // linked to Params.
                    if (ret != ParseState.Normal)
                    {
                        return ret;
                    }

                    // set AssemblySection reference
                    ret = this.ConnectionManagerSection.SetReference(this.AssemblySection);
                    if (ret != ParseState.Normal)
                    {
                        return ret;
                    }
                }

                // set modular reference.
                if (this.ModularSection != null)
                {
                    // set owner parser PARAMS_TAG is bit_item reference for ExtendModularSection AssociatedParamsParser.
                    ret = this.ModularSection.SetReference(this.ParamsSection);
                    if (ret != ParseState.Normal)
                    {
                        return ret;
                    }
                }
            }
            catch
            {
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }

        #endregion Private Methods

        #endregion Methods
    }
}
