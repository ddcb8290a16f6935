using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Linq;
using System.Text;
using System.Xml.Xsl;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Domain.Managed.Result;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using Mileria.GXW3.Domain.Managed;

namespace Mileria.GXW3.Entity.Managed.Storage
{
    /// <summary>
    /// Accessor class of GRAPHIC data
    /// </summary>
    public class DiagramStorage : IDiagramStorage, IDisposable
    {
        /// <summary>
        /// Constant
        /// </summary>
        protected const string UpdateTime = @"UpdateTime";
        /// <summary>
        /// Constant
        /// </summary>
        protected const string CompileFlagOff = @"CompileFlagOff";
        /// <summary>
        /// flag of being discarded this object
        /// </summary>
        protected bool m_bDisposed;
        /// <summary>
        /// Graphic data access class for edit
        /// </summary>
        protected IDiagramEditDataAccesser m_diagEditDataAccesser;
        /// <summary>
        /// Block storage access class
        /// </summary>
        protected string m_databaseName;
        /// <summary>
        /// Constant
        /// </summary>
        protected const string WorkSheetTableName = @"worksheet";
        /// <summary>
        /// WorkSheet-Table definition
        /// </summary>
        protected readonly BlockStorage.TableDef m_defWorkSheetTable;
        /// <summary>
        /// Class of block storage access
        /// </summary>
        protected IBlockStorage m_blockStorage;
        /// <summary>
        /// Edit work after reading the program
        /// </summary>
        protected string m_modifiedProgram;
        /// <summary>
        /// Data to edit cache
        /// </summary>
        private object m_cacheGraphicDataAccess;

        /// <summary>
        /// Data to edit cache
        /// </summary>
        protected object CacheGraphicDataAccess
        {
            get
            {
                lock (m_syncCacheGraphicDataAccess)
                {
                    return m_cacheGraphicDataAccess;
                }
            }
            set
            {
                bool existCache = false;

                lock (m_syncCacheGraphicDataAccess)
                {
                    // existCache is read before the assignment. Replacing or clearing a filled
                    // cache triggers a collection; filling an empty one does not.
                    existCache = (m_cacheGraphicDataAccess != null);
                    m_cacheGraphicDataAccess = value;
                }

                // The collection runs after the lock is released, so threads reading the cache
                // wait only for the swap. Collecting, waiting for finalizers and collecting again
                // also reclaims objects freed by those finalizers.
                if (existCache)
                {
                    // force GC collect to clean up static resources of GraphicDataAccess
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// Data to edit cache synchronization object
        /// </summary>
        #region Data to edit cache synchronization object
        private object m_syncCacheGraphicDataAccess = new object();
        #endregion
        /// <summary>
        /// Translator context
        /// </summary>
        protected TranslatorContext m_TranslatorContext = new EntityTranslatorContext();

        /// <summary>
        /// Reach count of the database connection
        /// </summary>
        protected uint m_openRefCnt;

        #region Node to revise program

        /// <summary>
        /// Class to encrypt and decrypt svpgm
        /// </summary>
        protected class DiagramProgramSourceCompressor
        {

            /// <summary>
            /// Keyword-dictionary to replace
            /// </summary>
            /// <remarks>
            /// At the time of adding reserved keyword, overwrite 'DicReplaceNameKeywords' more
            /// </remarks>
            protected virtual Dictionary<string, string> dicReplaceNameKeywords
            {
                // Overriding this changes what Compress writes and what ExportKeyWordList sends.
                // Restoring uses only the imported list, so a file stays readable as long as its
                // own list travels with it.
                get { return dicReplaceNameKeywordsDef; }
            }

            /// <summary>
            /// Reserved keyword-dictionary to replace
            /// </summary>
            /// <remarks>
            /// keep the below reserved word to don't reuse
            /// </remarks>
            protected static readonly Dictionary<string, string> dicReplaceNameKeywordsDef = new Dictionary<string, string>()
                                   {
                                       {"body", "a"}, 
                                       {"xmlns:xsi", "b"}, 
                                       {"xmlns:xsd", "c"}, 
                                       {"LD", "d"}, 
                                       {"leftPowerRail", "e"}, 
                                       {"localId", "f"}, 
                                       {"height", "g"}, 
                                       {"width", "h"}, 
                                       {"executionOrderId", "i"}, 
                                       {"position", "j"}, 
                                       {"x", "k"}, 
                                       {"y", "l"}, 
                                       {"connectionPointOut", "m"}, 
                                       {"formalParameter", "n"}, 
                                       {"relPosition", "o"}, 
                                       {"addData", "p"}, 
                                       {"data", "q"}, 
                                       {"name", "r"}, 
                                       {"handleUnknown", "s"},
                                       {"linkInformation", "t"}, 
                                       {"executionOrder", "u"}, 
                                       {"contact", "v"}, 
                                       {"connectionPointIn", "w"}, 
                                       {"connection", "x"}, 
                                       {"refLocalId", "y"},
                                       {"connectionInformation", "z"}, 
                                       {"useAutoConnector", "A"}, 
                                       {"useUserConnector", "B"}, 
                                       {"invisible", "C"}, 
                                       {"variable", "D"}, 
                                       {"coil", "E"},
                                       {"block", "F"}, 
                                       {"typeName", "G"}, 
                                       {"instanceName", "H"}, 
                                       {"inputVariables", "I"}, 
                                       {"inOutVariables", "J"}, 
                                       {"outputVariables", "K"},
                                       {"blockInformation", "L"}, 
                                       {"canEditLabel", "M"}, 
                                       {"extensible", "N"}, 
                                       {"imageWidth", "O"}, 
                                       {"imageHeight", "P"}, 
                                       {"parameterInformations", "Q"},
                                       {"parameterInformation", "R"}, 
                                       {"negatable", "S"}, 
                                       {"inVariable", "T"}, 
                                       {"expression", "U"}, 
                                       {"outVariable", "V"}, 
                                       {"docInformation", "W"},
                                       {"gridActive", "X"}, 
                                       {"showExecNumber", "Y"}, 
                                       {"version", "Z"}, 
                                       {"multilineOptions", "aa"}, 
                                       {"maximumContactWidth", "ab"}, 
                                       {"minimumContactWidth", "ac"},
                                       {"maximumContactLines", "ad"}, 
                                       {"contactEllipse", "ae"}, 
                                       {"maximumInstanceNameWidth", "af"}, 
                                       {"maximumInstanceNameLines", "ag"}, 
                                       {"instanceNameEllipse", "ah"}, 
                                       {"maximumVariableWidth", "ai"}, 
                                       {"variableEllipse", "aj"},
                                       {"p", "ak"}, 
                                       {"wasExplicitFeedback", "al"}, 
                                       {"generalInformation", "am"}, 
                                       {"commentInformation", "an"}, 
                                       {"connector", "ao"}, 
                                       {"comment", "ap"}, 
                                       {"executionOrderIdSpecified", "aq"}, 
                                       {"edge", "ar"}, 
                                       {"negated", "as"}, 
                                       {"storage", "at"}, 
                                       {"inOutVariable", "au"}, 
                                       {"hidden", "av"}, 
                                       {"jump", "aw"}, 
                                       {"label", "ax"}, 
                                       {"return", "ay"}, 
                                       {"content", "az"}, 
                                       {"html", "ba"}, 
                                       {"head", "bb"}, 
                                       {"title", "bc"}, 
                                       {"style", "bd"}, 
                                       {"autoSize", "be"}, 
                                       {"groupId", "bf"}, 
                                       {"br", "bg"}, 
                                       {"zindex", "bh"}, 
                                       {"size", "bi"}, 
                                       {"markedAsHideable", "bj"}, 
                                       {"compactHeight", "bk"}, 
                                       {"inline", "bl"}, 
                                       {"WorksheetName", "bm"}, 
                                       {"globalId", "bn"}, 
                                       {"ST", "bo"}, 
                                       {"xml:space", "bp"}, 
                                       {"xmlns", "bq"}, 
                                       {"copySourceActionId", "br"}, 
                                       {"actionBlock", "sb"},
                                       {"action", "sc"}, 
                                   };
            /// <summary>
            /// Dictionary buffer for encryption
            /// </summary>
            private static Dictionary<string, string> dicRestoreNameKeywords = new Dictionary<string, string>(62);

            /// <summary>
            /// Replace the string buffer
            /// </summary>
            /// <remarks>
            /// <para>Hierarchical</para>
            /// <para>1. There is concern about a break repets of replace.</para>
            /// <para>For example, "abcdefghi","ij" target in "abcdef"->"def", after the first substitution.</para>
            /// <para>"abcdefghi" -> "abcdefgij(first step)" -> "abcdefji(second step)"</para>
            /// <para>That the repeated substitution does not occur, it needs to be placed in chronological order.</para>
            /// <para>2. Avoid a situation that was replaced by replace string.(del orverlaps string)</para>
            /// <para>ex:data to replace more</para>
            /// 	<para>0. zzz</para>
            /// 	<para>1. yyy( target of 0.)</para>
            /// 	<para>2. xxx( target of 0.)</para>
            /// 	<para>3. vvv( target of 1.)</para>
            /// 	<para>4. uuu(target of 2.)</para>
            /// <para>if executed "0. or 1. or 2.", 3 and 4 don't replace because 3 and 4 is out of replace target because of systematicallytop down.</para>
            /// </remarks>
            private static readonly List<System.Tuple<string, string>> m_replaceKeywords = new List<Tuple<string, string>>()
            {
                Tuple.Create<string, string>("\t", "\tz"),
                Tuple.Create<string, string>(" b=\"http://www.w3.org/2001/XMLSchema-instance\" c=\"http://www.w3.org/2001/XMLSchema\"", "\tZ"),
                Tuple.Create<string, string>("\" /><az><ba b=\"http://$$Bhttp://www.w3.org/1999/xhtml\"><bb b=\"http://$$B\"><bc /></bb><a b=\"http://$$B\"><ak bd=\"color:", "\tY"),
                Tuple.Create<string, string>("\" /><p><q r=\"linkInformation\" s=\"preserve\"><t", "\tX"),
                Tuple.Create<string, string>("\" /><p><q r=\"connectionInformation\" s=\"preserve\"><z", "\tW"),
                Tuple.Create<string, string>("\" /></q><q r=\"parameterInformations\" s=\"preserve\"><Q", "\tV"),
                Tuple.Create<string, string>("<p><q r=\"commentInformation\" s=\"preserve\"><an", "\tU"),
                Tuple.Create<string, string>("><q r=\"generalInformation\" s=\"preserve\"><am", "\tT"),
                Tuple.Create<string, string>("><q r=\"blockInformation\" s=\"preserve\"><L", "\tR"),
                Tuple.Create<string, string>("=\"false\"", "\t1"),
                Tuple.Create<string, string>("=\"true\"", "\t2"),
                Tuple.Create<string, string>("\" />", "\t0"),
                Tuple.Create<string, string>("\" g=\"4\" h=\"13\" i=\"", "\t3"),
                Tuple.Create<string, string>("\" g=\"4\" h=\"4\" i=\"", "\t4"),
                Tuple.Create<string, string>(" u=\"1\" f=\"", "\t5"),
                Tuple.Create<string, string>("A\t1 B\t1 C\t1", "\t6"),
                Tuple.Create<string, string>("<E f=\"", "\ta"),
                Tuple.Create<string, string>("<e f=\"", "\tb"),
                Tuple.Create<string, string>("<v f=\"", "\tc"),
                Tuple.Create<string, string>("<m n=\"", "\td"),
                Tuple.Create<string, string>("<o k=\"", "\te"),
                Tuple.Create<string, string>("<x y=\"", "\tf"),
                Tuple.Create<string, string>("<j k=\"", "\tg"),
                Tuple.Create<string, string>("</D></v>", "\th"),
                Tuple.Create<string, string>("</D></E>", "\ti"),
                Tuple.Create<string, string>("</w><D>", "\tj"),
                Tuple.Create<string, string>("</q></p></m>", "\tk"),
                Tuple.Create<string, string>("</q></p></x>", "\tl"),
                Tuple.Create<string, string>("\" n=\"", "\tm"),
                Tuple.Create<string, string>("\" l=\"", "\tn"),
                Tuple.Create<string, string>("\th\ta", "\tA"),
                Tuple.Create<string, string>("\ti\tb", "\tB"),
                Tuple.Create<string, string>("\th\tc", "\tC"),
                Tuple.Create<string, string>("\t0\td", "\tD"),
                Tuple.Create<string, string>("\">\te", "\tE"),
                Tuple.Create<string, string>("\t0\tg", "\tF"),
                Tuple.Create<string, string>("\">\tg", "\tG"),
                Tuple.Create<string, string>("\t0\tk</e>\tc", "\tH"),
                Tuple.Create<string, string>("\t0\tk\td", "\tI"),
                Tuple.Create<string, string>("\t0<w>\tf", "\tJ"),
                Tuple.Create<string, string>(" />\tl\tj", "\tM"),
                Tuple.Create<string, string>(" />\tl\tf", "\tN")
            };

            /// <summary>
            /// Replace the backup buffer
            /// </summary>
            /// <remarks>
            /// <para>Hierarchical</para>
            /// <para>Avoid, reflection by substituting the string systematicallybottom-up, 
            /// a situation that was replaced by replace string.(del orverlaps string)</para>
            /// <para>ex:data to replace more</para>
            /// 	<para>0. zzz</para>
            /// 	<para>1. yyy( target of 0.)</para>
            /// 	<para>2. xxx( target of 0.)</para>
            /// 	<para>3. vvv( target of 1.)</para>
            /// 	<para>4. uuu(target of 2.)</para>
            /// <para>if executed, "0. or 1. or 2."</para>
            /// <para>0.=>1., 2.=>0.=>1.,2.</para>
            /// <para>1.=>1.result target of 0.=>not replace</para>
            /// <para>2.=>3.=>1.=>0.=>1.,2. replaced by "0."result =>not replace</para>
            /// <para>3.=>3.=>1.,2. replaced by "0."=>not replace</para>
            /// <para>4.=>3.,4. replaced by "0."=>not replace</para>
            /// </remarks>
            private static List<System.Tuple<string, string>> m_restoreKeywords = new List<System.Tuple<string, string>>();

            /// <summary>
            /// Reserved keyword-dictionary to export
            /// </summary>
            /// <returns>Keyword-dictionary to replace</returns>
            public string ExportKeyWordList()
            {
                StringBuilder keyWordList = new StringBuilder();

                // Line format: the name count, the pair count, then each name pair and each
                // replace pair as "full;short", all separated by commas, e.g.
                // "2,1,body;a,LD;d,\t;\tz" with \t being a tab. ImportKeyWordList expects exactly
                // this shape.
                keyWordList.AppendFormat("{0}", this.dicReplaceNameKeywords.Count.ToString());
                keyWordList.AppendFormat(",{0}", DiagramProgramSourceCompressor.m_replaceKeywords.Count.ToString());
                foreach (KeyValuePair<string, string> item in this.dicReplaceNameKeywords)
                {
                    keyWordList.AppendFormat(",{0};{1}", item.Key, item.Value);
                }
                foreach (Tuple<string, string> item in DiagramProgramSourceCompressor.m_replaceKeywords)
                {
                    keyWordList.AppendFormat(",{0};{1}", item.Item1, item.Item2);
                }
                return keyWordList.ToString();
            }

            /// <summary>
            /// Reserved keyword-dictionary to import
            /// </summary>
            /// <param name="keyWordList">result of ExportKeyWordList</param>
            /// <returns>success or not</returns>
            public bool ImportKeyWordList(string keyWordList)
            {
                string[] keyWords = keyWordList.Split(',');
                int iReplaceNameCount = 0;
                // keyWordList must hold at least two fields. With fewer, or with a null line, this
                // throws instead of returning false.
                if (!Int32.TryParse(keyWords[0], out iReplaceNameCount) || (0 > iReplaceNameCount))
                {
                    return false;
                }
                int iReplaceKeywordsCount = 0;
                if (!Int32.TryParse(keyWords[1], out iReplaceKeywordsCount) || (0 > iReplaceKeywordsCount))
                {
                    return false;
                }

                // The field count must be exactly both counts plus the two count fields; with 3
                // names and 2 pairs that is 7. No key or value may contain ',' or ';', since both
                // are used to split the line.
                if ((iReplaceNameCount + iReplaceKeywordsCount + 2) != keyWords.GetLength(0))
                {
                    return false;
                }

                // These restore tables are static, so an import replaces them for every instance,
                // and DeCompress restores nothing until an import has filled them. A repeated
                // short name makes Add throw ArgumentException after the table has already been
                // cleared.
                DiagramProgramSourceCompressor.dicRestoreNameKeywords.Clear();
                for (int i = 0; i < iReplaceNameCount; i++)
                {
                    string[] oItems = keyWords[i + 2].Split(';');
                    // The pair is stored reversed, from short name to full name. Restoring is one
                    // lookup per name and is never chained: "addData" is written as "p" and "p" as
                    // "ak", and on restore "p" gives back "addData" and "ak" gives back "p". A
                    // name that is not in the dictionary but equals a short name will be renamed
                    // on restore.
                    DiagramProgramSourceCompressor.dicRestoreNameKeywords.Add(oItems[1], oItems[0]);
                }
                DiagramProgramSourceCompressor.m_restoreKeywords.Clear();
                DiagramProgramSourceCompressor.m_restoreKeywords.Capacity = iReplaceKeywordsCount;
                for (int i = 0; i < iReplaceKeywordsCount; i++)
                {
                    // Fields are taken from the end, so the restore list is the replace list
                    // reversed. With N names and M pairs in a line of N+M+2 fields, i = 0 takes
                    // field N+M+1 and i = M-1 takes field N+2.
                    string[] oItems = keyWords[keyWords.GetLength(0) - i - 1].Split(';');
                    DiagramProgramSourceCompressor.m_restoreKeywords.Add(Tuple.Create<string, string>(oItems[1], oItems[0]));
                }
                return true;
            }

            /// <summary>
            /// It decompresses encryption string
            /// </summary>
            /// <param name="src">encryption string</param>
            /// <returns>decompression string</returns>
            public string DeCompress(string src)
            {
                StringReader strReader = null;
                StringBuilder strBuilder = null;
                XmlReader xmlReader = null;
                XmlWriter xmlWriter = null;
                try
                {
                    StringBuilder oRepleceStrBuilder = new StringBuilder(src);
                    // Tokens are expanded before parsing because the compressed text is not
                    // well-formed XML until they are. The restore list holds the pairs in reverse
                    // order, so "\tA" is split into "\th\ta" before "\th" and "\ta" are expanded,
                    // and "\tz" turns back into a tab last.
                    foreach (Tuple<string, string> item in DiagramProgramSourceCompressor.m_restoreKeywords)
                    {
                        oRepleceStrBuilder.Replace(item.Item1, item.Item2);
                    }
                    strReader = new StringReader(oRepleceStrBuilder.ToString());
                    XmlReaderSettings rSettings = new XmlReaderSettings();
                    rSettings.IgnoreComments = true;
                    rSettings.IgnoreWhitespace = true;
                    xmlReader = XmlReader.Create(strReader, rSettings);
                    strBuilder = new StringBuilder();
                    XmlWriterSettings wSettings = new XmlWriterSettings();
                    wSettings.Indent = false;
                    wSettings.Encoding = Encoding.Default;
                    xmlWriter = XmlWriter.Create(strBuilder, wSettings);

                    while (xmlReader.Read())
                    {
                        switch (xmlReader.NodeType)
                        {
                            case XmlNodeType.XmlDeclaration:
                                // The declaration is copied as a processing instruction with its
                                // original text, so its stated encoding survives even though the
                                // output goes to a StringBuilder.
                                xmlWriter.WriteProcessingInstruction(xmlReader.Name, xmlReader.Value);
                                break;
                            case XmlNodeType.Element:
                                xmlWriter.WriteStartElement(RestoreName(xmlReader.Name));
                                if (xmlReader.HasAttributes)
                                {
                                    while (xmlReader.MoveToNextAttribute())
                                    {
                                        string attributeName = RestoreName(xmlReader.Name);
                                        if (attributeName.Contains(":"))
                                        {
                                            // Restored names such as "xmlns:xsi" or "xml:space"
                                            // carry a prefix. Splitting at the first ':' hands
                                            // them to the writer as a prefix plus a local name.
                                            string[] prefix = attributeName.Split(new string[] { ":" }, 2, StringSplitOptions.None);
                                            xmlWriter.WriteAttributeString(prefix[0], prefix[1], null, xmlReader.Value);
                                        }
                                        else
                                        {
                                            xmlWriter.WriteAttributeString(attributeName, xmlReader.Value);
                                        }
                                    }
                                    xmlReader.MoveToElement();
                                }
                                // Self-closing elements produce no EndElement node, so they are
                                // closed here. The check comes after MoveToElement because
                                // IsEmptyElement refers to the element, not to an attribute. The
                                // writer prints these as "<x />", the form that replace patterns
                                // such as "\" />" rely on.
                                if (xmlReader.IsEmptyElement)
                                {
                                    xmlWriter.WriteEndElement();
                                }
                                break;
                            case XmlNodeType.Text:
                                xmlWriter.WriteString(xmlReader.Value);
                                break;
                            case XmlNodeType.EndElement:
                                // WriteFullEndElement keeps an element that had an end tag in
                                // "<x></x>" form, so the round trip keeps empty and non-empty
                                // forms as they were.
                                xmlWriter.WriteFullEndElement();
                                break;
                            // Only the declaration, elements with their attributes, and text are
                            // written. Comments and insignificant whitespace are already dropped
                            // by the reader settings.
                            default:
                                break;
                        }
                    }
                }
                catch (System.Exception e)
                {
                    Trace.WriteLine(string.Format("Source information failure to restoration diagrams.\nMessage:{0}\nStackTrace:{1}",
                        e.Message,
                        e.StackTrace));
                    // Rethrown after tracing. The finally still closes the reader and writer, and
                    // strBuilder is not used.
                    throw;
                }
                finally
                {
                    if (null != xmlWriter)
                    {
                        xmlWriter.Close();
                        xmlWriter = null;
                    }
                    if (null != xmlReader)
                    {
                        xmlReader.Close();
                        xmlReader = null;
                    }
                    if (null != strReader)
                    {
                        strReader.Close();
                        strReader.Dispose();
                        strReader = null;
                    }
                }
                // This runs on the serialized text after restore. Only xsi declarations whose
                // value starts with the "$$B" marker were default namespace declarations, and only
                // those are turned back into xmlns="...". The real xsi declaration on body carries
                // no marker and stays as it is.
                strBuilder.Replace("xmlns:xsi=\"http://$$B", "xmlns=\"");
                strBuilder.Replace("$$A", "$$");
                return strBuilder.ToString();
            }

            /// <summary>
            /// For replace
            /// </summary>
            /// <param name="text">target string</param>
            /// <returns>if read word is replace target then it is replace word, other then it is target string</returns>
            private string ReplaceName(string text)
            {
                string replaceName = null;
                if (!this.dicReplaceNameKeywords.TryGetValue(text, out replaceName))
                {
                    replaceName = text;
                }
                return replaceName;
            }

            /// <summary>
            /// For restoration
            /// </summary>
            /// <param name="text">target string</param>
            /// <returns>if read word is restoration target then it is restoration word, other then it is target string</returns>
            private string RestoreName(string text)
            {
                string restoreName = null;
                if (!DiagramProgramSourceCompressor.dicRestoreNameKeywords.TryGetValue(text, out restoreName))
                {
                    restoreName = text;
                }
                return restoreName;
            }
            /// <summary>
            /// It encrypts character string
            /// </summary>
            public string Compress(string src)
            {
                StringReader strReader = null;
                StringBuilder strBuilder = null;
                XmlReader xmlReader = null;
                XmlWriter xmlWriter = null;
                try
                {
                    // Add '$$A' and remove xmlns and xsi of '$$'. System-defined attributes is restored by xmlns='http://www.w3.org/1999/xhtml', xsi instead of xmlns and :
                    StringBuilder oRepleceStrBuilder = new StringBuilder(src);
                    // "$$" is escaped to "$$A" first, so the "$$B" marker added next cannot
                    // already occur in the source. DeCompress undoes the marker before turning
                    // "$$A" back into "$$". Example: "x$$By" is stored as "x$$ABy" and comes back
                    // unchanged.
                    oRepleceStrBuilder.Replace("$$", "$$A");
                    oRepleceStrBuilder.Replace("xmlns=\"", "xmlns:xsi=\"http://$$B");

                    strReader = new StringReader(oRepleceStrBuilder.ToString());
                    XmlReaderSettings rSettings = new XmlReaderSettings();
                    rSettings.IgnoreComments = true;
                    rSettings.IgnoreWhitespace = true;
                    xmlReader = XmlReader.Create(strReader, rSettings);
                    strBuilder = new StringBuilder();
                    XmlWriterSettings wSettings = new XmlWriterSettings();
                    wSettings.Indent = false;
                    wSettings.Encoding = Encoding.Default;
                    xmlWriter = XmlWriter.Create(strBuilder, wSettings);

                    while (xmlReader.Read())
                    {
                        switch (xmlReader.NodeType)
                        {
                            case XmlNodeType.XmlDeclaration:
                                xmlWriter.WriteProcessingInstruction(xmlReader.Name, xmlReader.Value);
                                break;
                            case XmlNodeType.Element:
                                xmlWriter.WriteStartElement(ReplaceName(xmlReader.Name));
                                if (xmlReader.HasAttributes)
                                {
                                    while (xmlReader.MoveToNextAttribute())
                                    {
                                        xmlWriter.WriteAttributeString(ReplaceName(xmlReader.Name), xmlReader.Value);
                                    }
                                    xmlReader.MoveToElement();
                                }
                                if (xmlReader.IsEmptyElement)
                                {
                                    xmlWriter.WriteEndElement();
                                }
                                break;
                            case XmlNodeType.Text:
                                xmlWriter.WriteString(xmlReader.Value);
                                break;
                            case XmlNodeType.EndElement:
                                xmlWriter.WriteFullEndElement();
                                break;
                            default:
                                break;
                        }
                    }
                }
                catch (System.Exception e)
                {
                    Trace.WriteLine(string.Format("Source information failure to create diagrams.\nMessage:{0}\nStackTrace:{1}",
                        e.Message,
                        e.StackTrace));
                    throw;
                }
                finally
                {
                    if (null != xmlWriter)
                    {
                        xmlWriter.Close();
                        xmlWriter = null;
                    }
                    if (null != xmlReader)
                    {
                        xmlReader.Close();
                        xmlReader = null;
                    }
                    if (null != strReader)
                    {
                        strReader.Close();
                        strReader.Dispose();
                        strReader = null;
                    }
                }
                // Line breaks in text are written as character references, so the result stays on one line.
                strBuilder.Replace("\r", "&#xD;");
                strBuilder.Replace("\n", "&#xA;");
                // The tab-led tokens stand for whole runs of serialized markup, so this pass has
                // to run on the writer's finished text. The table is applied top to bottom. Its
                // first entry turns every existing tab into "\tz", so no later token can be
                // mistaken for source text. Later entries fold tokens made by earlier ones:
                // "</D></v><E f=\"" becomes "\th\ta" and then "\tA".
                foreach (Tuple<string, string> item in DiagramProgramSourceCompressor.m_replaceKeywords)
                {
                    strBuilder.Replace(item.Item1, item.Item2);
                }
                return strBuilder.ToString();
            }
        }

        #endregion

        #region Constructors, deconstructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="blockStorage">block storage</param>
        /// <param name="databaseName">file-path to save</param>
        /// <param name="elementId">The Element-Id of the program owned</param>
        protected DiagramStorage(IBlockStorage blockStorage, string databaseName, ulong elementId)
        {
            try
            {
                ElementId = elementId;
                GuidIdHandler.ActivateGenerator();
                GuidIdHandler.ActivateTranslator();
                LabelIdHandler.ActivateTranslator();
                m_databaseName = databaseName;
                m_defWorkSheetTable = this.CreateWorkSheetDef(WorkSheetTableName);
                m_blockStorage = blockStorage;
                // Open here and Close in the finally leave the count at 0, so the object starts
                // with no open connection.
                Open();
                // The table is created once per file; an existing table is kept.
                if (!blockStorage.TableExists(m_defWorkSheetTable))
                {
                    CreateTable();
                }
            }
            catch (SQLiteException)
            {
                throw new DiagramStorageException(PlcReadWrite.SQLiteError + m_blockStorage.GetLastError());
            }
            catch (System.Exception)
            {
                throw;
            }
            catch
            {
                throw new DiagramStorageException(PlcReadWrite.SystemError);
            }
            finally
            {
                Close();
            }
        }

        /// <summary>
        /// Finalization
        /// </summary>
        ~DiagramStorage()
        {
            Dispose(false);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        /// <param name="bDisposing">Dispose or not</param>
        protected virtual void Dispose(bool bDisposing)
        {
            // Dispose(false) from the finalizer only marks the object; managed members are touched
            // only when disposing.
            if (m_bDisposed)
            {
                return;
            }

            if (bDisposing)
            {
                // dispose class members
                m_diagEditDataAccesser = null;
                // Setting the count to 1 lets this single Close reach the physical close, however
                // deeply Open was nested.
                if (0 < m_openRefCnt)
                {
                    m_openRefCnt = 1;
                    Close();
                }
                // Queued requests, skipped ones included, are disposed together with the storage.
                foreach (IIndexingDataUpdateRequest request in m_queueIndexingDataUpdateRequest)
                {
                    ((IDisposable)request).Dispose();
                }
                m_queueIndexingDataUpdateRequest.Clear();
                m_queueIndexingDataUpdateRequest = null;
                if (null != m_blockStorage)
                {
                    ((IDisposable)m_blockStorage).Dispose();
                    m_blockStorage = null;
                }
            }

            m_bDisposed = true;
        }

        #endregion

        #region Public method

        /// <summary>
        /// Attach the graphic data access class for edit
        /// </summary>
        /// <param name="accesser">graphic data access class for edit</param>
        /// <returns>false if another one is already attached</returns>
        public virtual bool AttachEditDataAccesser(IDiagramEditDataAccesser accesser)
        {
            // Only one accesser is attached at a time. A second attach is refused and the first
            // one stays.
            if (null != m_diagEditDataAccesser)
            {
                return false;
            }
            m_diagEditDataAccesser = accesser;
            return true;
        }

        /// <summary>
        /// Detach the graphic data access class for edit
        /// </summary>
        public virtual void DetachEditDataAccesser()
        {
            m_diagEditDataAccesser = null;
        }

        /// <summary>
        /// Graphic data access class for edit
        /// </summary>
        public virtual IDiagramEditDataAccesser EditDataAccesser
        {
            get
            {
                return m_diagEditDataAccesser;
            }
        }

        /// <summary>
        /// Checks whether an inline object exists in an action block of the program.
        /// </summary>
        /// <param name="name">worksheet name of the inline object, any one when empty</param>
        /// <returns>Existing or not</returns>
        public virtual bool IsExistInlineObject(string name)
        {
            // When an editor accesser is attached it answers instead of the stored program.
            if (null != this.EditDataAccesser)
            {
                return this.EditDataAccesser.IsExistInlineObject(name);
            }

            string szProgram = this.GetProgramSource();

            XmlReaderSettings aXrSet = new XmlReaderSettings();
            aXrSet.IgnoreComments = true;
            aXrSet.IgnoreWhitespace = true;
            using (StringReader aSr = new StringReader(szProgram))
            {
                using (XmlReader aXr = XmlReader.Create(aSr, aXrSet))
                {
                    try
                    {
                        while (aXr.ReadToFollowing("actionBlock"))
                        {
                            // Only the first action of each actionBlock, and the first inline
                            // within it, are looked at.
                            if (!aXr.ReadToDescendant("action")
                                || !aXr.ReadToDescendant("inline"))
                            {
                                continue;
                            }

                            // A null or empty name matches any inline object.
                            if (string.IsNullOrEmpty(name))
                            {
                                return true;
                            }

                            // The first WorksheetName attribute decides. A different name moves on
                            // to the next actionBlock.
                            while (aXr.MoveToNextAttribute())
                            {
                                if ("WorksheetName" == aXr.Name)
                                {
                                    if (name == aXr.Value)
                                    {
                                        return true;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            // Also reached when parsing fails, since that exception is swallowed.
            return false;
        }

        /// <summary>
        /// Create the definition of the worksheet table
        /// </summary>
        /// <param name="tableName">name of the table</param>
        /// <returns>table definition</returns>
        protected BlockStorage.TableDef CreateWorkSheetDef(string tableName)
        {
            BlockStorage.TableDef theDef = new BlockStorage.TableDef(tableName);
            theDef.Cols.Add(new BlockStorage.TableDef.ItemDef(DiagramBlock.DataColumn, "TEXT", false, false));
            return theDef;
        }

        /// <summary>
        /// Create the worksheet table
        /// </summary>
        protected void CreateTable()
        {
            try
            {
                // Committed at once so the table exists before any insert.
                m_blockStorage.CreateTable(m_defWorkSheetTable);
                m_blockStorage.Commit();
            }
            catch (SQLiteException)
            {
                throw new DiagramStorageException(PlcReadWrite.SQLiteError + m_blockStorage.GetLastError());
            }
            catch (System.Exception)
            {
                throw;
            }
            catch
            {
                throw new DiagramStorageException(PlcReadWrite.SystemError);
            }
        }

        /// <summary>
        /// Open the database connection and lock the block storage
        /// </summary>
        public virtual void Open()
        {
            // The monitor is taken on every call, so Open and Close must be paired on the same
            // thread. A nested Open only raises the count and re-enters the monitor. On failure
            // the monitor is released and the count is not raised.
            Monitor.Enter(m_blockStorage);
            try
            {
                // Only the first of nested Opens opens the database. With the count at 2, two more
                // Close calls are needed before the connection closes.
                if (0 == m_openRefCnt)
                {
                    m_blockStorage.Open(m_databaseName);
                }
                m_openRefCnt++;
            }
            catch (SQLiteException)
            {
                Monitor.Exit(m_blockStorage);
                throw new DiagramStorageException(PlcReadWrite.SQLiteError + m_blockStorage.GetLastError());
            }
            catch (System.Exception)
            {
                Monitor.Exit(m_blockStorage);
                throw;
            }
            catch
            {
                Monitor.Exit(m_blockStorage);
                throw new DiagramStorageException(PlcReadWrite.SystemError);
            }
        }

        /// <summary>
        /// Close the database connection and release the lock of the block storage
        /// </summary>
        public virtual void Close()
        {
            try
            {
                // The physical close happens only on the step from 1 to 0. The count never goes
                // below zero, so an extra Close leaves it at 0.
                if (1 == m_openRefCnt)
                {
                    m_blockStorage.Close();
                }
                m_openRefCnt = (0 < m_openRefCnt) ? m_openRefCnt - 1 : 0u;
            }
            catch (SQLiteException)
            {
                throw new DiagramStorageException(PlcReadWrite.SQLiteError + m_blockStorage.GetLastError());
            }
            catch (System.Exception)
            {
                throw;
            }
            catch
            {
                throw new DiagramStorageException(PlcReadWrite.SystemError);
            }
            finally
            {
                // Exit runs on every path to match the Enter in Open. An Exit without a held
                // monitor throws SynchronizationLockException, which is swallowed.
                try
                {
                    Monitor.Exit(m_blockStorage);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Acquiring a block-ID
        /// </summary>
        /// <returns>block-ID</returns>
        public virtual GuidId GetBlockID()
        {
            Open();
            try
            {
                // Empty when the table has no block, in which case null is returned.
                string strID = m_blockStorage.FindFirstBlockId(m_defWorkSheetTable);
                if (string.IsNullOrEmpty(strID))
                {
                    return null;
                }
                return StringToGuidIdTranslator.Instance.Translate(strID, m_TranslatorContext) as GuidId;
            }
            catch (SQLiteException)
            {
                throw new DiagramStorageException(PlcReadWrite.SQLiteError + m_blockStorage.GetLastError());
            }
            catch (System.Exception)
            {
                throw;
            }
            catch
            {
                throw new DiagramStorageException(PlcReadWrite.SystemError);
            }
            finally
            {
                Close();
            }
        }

        /// <summary>
        /// It acquires the program
        /// </summary>
        /// <returns>program</returns>
        public virtual string GetProgramSource()
        {
            string decryptPassword = string.Empty;
            string decryptSalt = string.Empty;
            if (!GetEncryptionPasswordAndSalt(out decryptPassword, out decryptSalt))
            {
                // With no matching element the default program is returned without opening the
                // database.
                return DefaultWorkSheetData;
            }
            return this.GetProgramSource(decryptPassword, decryptSalt);
        }

        /// <summary>
        /// It acquires the program
        /// </summary>
        /// <param name="decryptPassword">password for decryption</param>
        /// <param name="decryptSalt">salt for decryption</param>
        /// <returns>program</returns>
        public virtual string GetProgramSource(string decryptPassword, string decryptSalt)
        {
            // Pending edits from SetProgramSource win over the stored data, and the password is
            // then not used.
            if (m_modifiedProgram != null)
            {
                return m_modifiedProgram;
            }
            
            Open();
            
            try
            {
                int iBlockCnt = m_blockStorage.GetBlockCount(m_defWorkSheetTable);
                // Reading an empty table creates its block with the default program, so even a
                // read can write to the database.
                if (0 >= iBlockCnt)
                {
                    DiagramBlock oNewBlock = new DiagramBlock { Data = DefaultWorkSheetData };
                    InsertWorkSheetBlock(ref oNewBlock);
                    return DefaultWorkSheetData;
                }
                return this.GetWorkSheetData(decryptPassword, decryptSalt);
            }
            catch (SQLiteException)
            {
                throw new DiagramStorageException(PlcReadWrite.SQLiteError + m_blockStorage.GetLastError());
            }
            catch (System.Exception)
            {
                throw;
            }
            catch
            {
                throw new DiagramStorageException(PlcReadWrite.SystemError);
            }
            finally
            {
                Close();
            }
        }

        /// <summary>
        /// It sets the program
        /// </summary>
        /// <param name="DiagramProgram">program</param>
        public virtual void SetProgramSource(string DiagramProgram)
        {
            this.SetProgramSource(DiagramProgram, true);
        }

        /// <summary>
        /// It sets the program
        /// </summary>
        /// <param name="DiagramProgram">program</param>
        /// <param name="clearCache">clear cache</param>
        public virtual void SetProgramSource(string DiagramProgram, bool clearCache)
        {
            // The program is only held in memory; nothing is stored until Save. Passing null
            // discards pending edits, so reads go to the database again.
            m_modifiedProgram = DiagramProgram;
            if (clearCache)
            {
                // Dropping a filled cache forces a full garbage collection in the setter.
                CacheGraphicDataAccess = null;
            }
        }

        /// <summary>
        /// It gets caches
        /// </summary>
        /// <returns>cache</returns>
        public virtual object GetProgramSourceCache()
        {
            // Raises Updating so a handler can build the cache, for example through
            // SetProgramSourceCacheDirect. Returns null if no handler did.
            if (CacheGraphicDataAccess == null)
            {
                Dictionary<string, string> args = new Dictionary<string, string>();
                args["GraphicDataAccessCreating"] = "GraphicDataAccessCreating";
                this.Updating(this, args);
            }
            return CacheGraphicDataAccess;
        }

        /// <summary>
        /// It sets caches
        /// </summary>
        /// <param name="obj">cache for setting</param>
        /// diffCheck:true
        /// updateTime:true
        /// compileFlagOff:true
        public virtual void SetProgramSourceCache(object obj)
        {
            this.SetProgramSourceCache(obj, true, true, true);
        }

        /// <summary>
        /// It sets caches
        /// </summary>
        /// <param name="obj">cache for setting</param>
        /// <param name="diffCheck">flag of differencce check</param>
        /// <param name="updateTime">flag of time update</param>
        /// <param name="compileFlagOff">flag of compile flag</param>
        public virtual void SetProgramSourceCache(object obj, bool diffCheck, bool updateTime, bool compileFlagOff)
        {
            // No database write happens in this method; the setter may collect garbage before the
            // event is raised.
            CacheGraphicDataAccess = obj;

            Dictionary<string, string> args = new Dictionary<string, string>();
            // Each key maps to itself: SetProgramSourceCache(obj, true, false, true) sends
            // GraphicDataAccessSaved, DiffCheck and CompileFlagOff.
            args["GraphicDataAccessSaved"] = "GraphicDataAccessSaved";
            if (diffCheck)
            {
                args.Add("DiffCheck", "DiffCheck");
            }
            if (updateTime)
            {
                args.Add(DiagramStorage.UpdateTime, DiagramStorage.UpdateTime);
            }
            if (compileFlagOff)
            {
                args.Add(DiagramStorage.CompileFlagOff, DiagramStorage.CompileFlagOff);
            }
            this.OnSaved(args);
        }

        /// <summary>
        /// It sets caches (places the object to cache)
        /// </summary>
        /// <param name="obj">cache for setting</param>
        public virtual void SetProgramSourceCacheDirect(object obj)
        {
            // Unlike SetProgramSourceCache, no event is raised.
            CacheGraphicDataAccess = obj;
        }

        /// <summary>
        /// Does existence of the cache confirm undergoing?
        /// </summary>
        /// <returns>existence of the cache</returns>
        public virtual bool IsExistProgramSourceCache()
        {
            return CacheGraphicDataAccess != null;
        }

        /// <summary>
        /// Synchronization object of the graphic access cache class
        /// </summary>
        public virtual object ProgramSourceCacheSyncObject
        {
            get
            {
                // This is the same lock CacheGraphicDataAccess uses, so a caller can hold it while
                // reading and using the cache.
                return m_syncCacheGraphicDataAccess;
            }
        }

        /// <summary>
        /// Save the program with modification flags on and sends "Saved" event
        /// </summary>
        /// <returns>bool</returns>
        public virtual bool Save()
        {
            return Save(true, true, true);
        }

        /// <summary>
        /// Save the program and sends "Saved" event
        /// </summary>
        /// <param name="diffCheck">flag of differencce check</param>
        /// <param name="updateTime">flag of time update</param>
        /// <param name="compileFlagOff">flag of compile flag</param>
        /// <returns>bool</returns>
        public virtual bool Save(bool diffCheck, bool updateTime, bool compileFlagOff)
        {
            // if no change was made
            if (m_modifiedProgram == null)
            {
                // save operation successful
                return true;
            }

            Open();
            
            try
            {
                int iBlockCnt = m_blockStorage.GetBlockCount(m_defWorkSheetTable);
                // On the first save into an empty table a row is made and the program is written
                // without a diff check.
                if (0 >= iBlockCnt)
                { // create 1st block
                    DiagramBlock oNewBlock = new DiagramBlock { Data = "" };
                    InsertWorkSheetBlock(ref oNewBlock);
                }
                else if (diffCheck
                    && XmlModifyChecker.Equals(GetWorkSheetData(), m_modifiedProgram, this.GetProgramModifyCheckStyleSheet()))
                {
                    // The comparison ignores body/addData, so edits made only there count as no
                    // change. Nothing is written, no Saved event is raised, and m_modifiedProgram
                    // stays pending. The finally still closes the connection.
                    return true;
                }

                // if changes have been made
                string encryptPassword = string.Empty;
                string encryptSalt = string.Empty;
                if (!GetEncryptionPasswordAndSalt(out encryptPassword, out encryptSalt))
                {
                    return false;
                }
                SetWorkSheetData(m_modifiedProgram, encryptPassword, encryptSalt);
                // Cleared once SetWorkSheetData returns. If it throws, the edit stays pending for
                // the next Save.
                m_modifiedProgram = null;

                Dictionary<string, string> args = new Dictionary<string, string>();
                // Unlike the cache path, these args never carry "DiffCheck". Each key's value is
                // the key itself: updateTime true and compileFlagOff false give DiagramXmlSaved
                // and UpdateTime.
                args["DiagramXmlSaved"] = "DiagramXmlSaved";
                if (updateTime)
                {
                    args.Add(DiagramStorage.UpdateTime, DiagramStorage.UpdateTime);
                }
                if (compileFlagOff)
                {
                    args.Add(DiagramStorage.CompileFlagOff, DiagramStorage.CompileFlagOff);
                }
                OnSaved(args);
            }
            catch (SQLiteException)
            {
                throw new DiagramStorageException(PlcReadWrite.SQLiteError + m_blockStorage.GetLastError());
            }
            catch (System.Exception)
            {
                throw;
            }
            catch
            {
                throw new DiagramStorageException(PlcReadWrite.SystemError);
            }
            finally
            {
                // The finally also runs for the early return, which keeps Open and Close paired.
                Close();
            }

            // save operation successful
            return true;
        }

        /// <summary>
        /// Send of the "Saved" event
        /// </summary>
        public virtual void OnSaved(Dictionary<string, string> args)
        {
            Saved(this, args);
        }

        /// <summary>
        /// Send of the "Updating" event
        /// </summary>
        public virtual void OnUpdating(Dictionary<string, string> args)
        {
            Updating(this, args);
        }
        /// <summary>
        /// Set block data
        /// </summary>
        /// <param name="block">block structure</param>
        /// <returns>success or not</returns>
        protected bool SetWorkSheetBlock(DiagramBlock block)
        {
            string encryptPassword = string.Empty;
            string encryptSalt = string.Empty;
            // When no matching element is found, the file is left untouched and false is returned.
            if (!GetEncryptionPasswordAndSalt(out encryptPassword, out encryptSalt))
            {
                return false;
            }
            return SetWorkSheetBlock(block, encryptPassword, encryptSalt);
        }

        /// <summary>
        /// Set block data
        /// </summary>
        /// <param name="block">block structure</param>
        /// <returns>success or not</returns>
        protected bool SetWorkSheetBlock(DiagramBlock block, string encryptPassword, string encryptSalt)
        {
            try
            {
                Open();
                if (m_blockStorage.TableExists(m_defWorkSheetTable))
                {
                    // A filled table is not emptied row by row; the file itself is deleted and
                    // recreated. This needs Close to drop the count to 0 so the connection is
                    // really closed before File.Delete. That is why CopyFileData and
                    // ChangeStorageType refuse to run while a connection is open.
                    if (0 < m_blockStorage.GetBlockCount(m_defWorkSheetTable))
                    {
                        Close();
                        File.Delete(m_databaseName);
                        Open();
                        CreateTable();
                    }
                }
                else
                {
                    CreateTable();
                }

                // A block without an Id leaves an empty table behind, for example when the source
                // file had no block.
                if (null != block.Id)
                {
                    CreateWorkSheetBlock(block.Id);
                    SetWorkSheetData(block.Data, encryptPassword, encryptSalt);
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                Close();
            }
            return true;
        }

        /// <summary>
        /// Acquire block data
        /// </summary>
        /// <returns>block structure</returns>
        protected DiagramBlock GetWorkSheetBlock()
        {
            try
            {
                List<string> columns = new List<string>();
                columns.Add(DiagramBlock.IdColumn);
                foreach (BlockStorage.TableDef.ItemDef item in m_defWorkSheetTable.Cols)
                {
                    columns.Add(item.ColName);
                }

                // SelectRaw needs the id column in the definition as well as the data column,
                // while the table's own definition holds only the data column.
                BlockStorage.TableDef theDef = new BlockStorage.TableDef(m_defWorkSheetTable.TableName);
                theDef.Cols.Add(new BlockStorage.TableDef.ItemDef(DiagramBlock.IdColumn, "ID", false, false));
                theDef.Cols.AddRange(m_defWorkSheetTable.Cols);

                List<BlockStorage.Block.BlockItems> blockItmsList = null;
                blockItmsList = m_blockStorage.SelectRaw(theDef, columns, m_defWorkSheetTable.TableName);

                // The worksheet table holds at most one block. Two or more rows are reported as a
                // system error, and no rows as null.
                if(1 < blockItmsList.Count)
                {
                    throw new DiagramStorageException(PlcReadWrite.SystemError);
                }
                else
                if (0 == blockItmsList.Count)
                {
                    return null;
                }
                return new DiagramBlock
                {
                    Id = blockItmsList[0].GetItemValue(DiagramBlock.IdColumn) as Id,
                    Data = blockItmsList[0].GetItemValue(DiagramBlock.DataColumn) as string
                };
            }
            catch (SQLiteException)
            {
                throw new DiagramStorageException(PlcReadWrite.SQLiteError + m_blockStorage.GetLastError());
            }
            catch (System.Exception)
            {
                throw;
            }
            catch
            {
                throw new DiagramStorageException(PlcReadWrite.SystemError);
            }
        }

        /// <summary>
        /// It inserts the block
        /// </summary>
        /// <param name="block">block structure</param>
        protected void InsertWorkSheetBlock(ref DiagramBlock block)
        {
            try
            {
                Id id = IdGenerator.Instance.Generate();
                // The row is first inserted with the text as given and then overwritten by
                // SetWorkSheetData. That call encrypts it when a password is set and refreshes the
                // check code. If the element cannot be found, the second write is skipped and the
                // text stays as inserted.
                m_blockStorage.Insert(m_defWorkSheetTable, new BlockStorage.Block(id, new BlockStorage.Block.TextBlockItem(DiagramBlock.DataColumn, block.Data)));
                m_blockStorage.Commit();
                block.Id = id;

                SetWorkSheetData(block.Data);
            }
            catch (SQLiteException)
            {
                throw new DiagramStorageException(PlcReadWrite.SQLiteError + m_blockStorage.GetLastError());
            }
            catch (System.Exception)
            {
                throw;
            }
            catch
            {
                throw new DiagramStorageException(PlcReadWrite.SystemError);
            }
        }

        /// <summary>
        /// Block create
        /// </summary>
        /// <param name="blockId">block-ID</param>
        protected void CreateWorkSheetBlock(Id blockId)
        {
            try
            {
                DiagramBlock oCurrBlock = GetWorkSheetBlock();
                // Nothing is inserted when the stored block already has this id, so importing the
                // same file again does not add a row.
                if ((null != oCurrBlock) && (blockId == oCurrBlock.Id))
                {
                    return;
                }
                m_blockStorage.Insert(m_defWorkSheetTable, new BlockStorage.Block(blockId, new BlockStorage.Block.TextBlockItem(DiagramBlock.DataColumn, "")));
                m_blockStorage.Commit();
            }
            catch (SQLiteException)
            {
                throw new DiagramStorageException(PlcReadWrite.SQLiteError + m_blockStorage.GetLastError());
            }
            catch (System.Exception)
            {
                throw;
            }
            catch
            {
                throw new DiagramStorageException(PlcReadWrite.SystemError);
            }
        }

        /// <summary>
        /// It renumbers the block-ID
        /// </summary>
        public virtual void RenumberBlockId()
        {
            Open();
            try
            {
                List<string> columns = new List<string>();
                columns.Add(DiagramBlock.IdColumn);
                foreach (BlockStorage.TableDef.ItemDef item in m_defWorkSheetTable.Cols)
                {
                    columns.Add(item.ColName);
                }

                BlockStorage.TableDef theDef = new BlockStorage.TableDef(m_defWorkSheetTable.TableName);
                theDef.Cols.Add(new BlockStorage.TableDef.ItemDef(DiagramBlock.IdColumn, "ID", false, false));
                theDef.Cols.AddRange(m_defWorkSheetTable.Cols);

                List<BlockStorage.Block.BlockItems> blockItmsList = null;
                blockItmsList = m_blockStorage.SelectRaw(theDef, columns, m_defWorkSheetTable.TableName);

                foreach (BlockStorage.Block.BlockItems blockItms in blockItmsList)
                {
                    // Each row gets a fresh id; rows are matched by their old id.
                    m_blockStorage.Update(m_defWorkSheetTable, 
                        new BlockStorage.Block.BlockItems(
                        new BlockStorage.Block.IdBlockItem(DiagramBlock.IdColumn, IdGenerator.Instance.Generate(), 
                        m_TranslatorContext)), 
                        blockItms.GetItemValue(DiagramBlock.IdColumn) as Id);
                }
                m_blockStorage.Commit();

                // After the ids change the check code is recomputed, as after every write.
                this.UpdateProgramDbCrc();
            }
            catch (SQLiteException)
            {
                throw new DiagramStorageException(PlcReadWrite.SQLiteError + m_blockStorage.GetLastError());
            }
            catch (System.Exception)
            {
                throw;
            }
            catch
            {
                throw new DiagramStorageException(PlcReadWrite.SystemError);
            }
            finally
            {
                Close();
            }
        }
        /// <summary>
        /// Worksheet-data variable set
        /// </summary>
        /// <param name="xml">worksheet-data XML text</param>
        protected void SetWorkSheetData(string xml)
        {
            string encryptPassword = string.Empty;
            string encryptSalt = string.Empty;
            if (!GetEncryptionPasswordAndSalt(out encryptPassword, out encryptSalt))
            {
                // If the element cannot be found, nothing is written at all.
                return;
            }
            SetWorkSheetData(xml, encryptPassword, encryptSalt);
        }

        /// <summary>
        /// Worksheet-data variable set
        /// </summary>
        /// <param name="xml">worksheet-data XML text</param>
        protected void SetWorkSheetData(string xml, string encryptPassword, string encryptSalt)
        {
            // The text always goes to the first block, so a block must already exist. Save,
            // InsertWorkSheetBlock and SetWorkSheetBlock create one before calling this.
            string szBlockId = m_blockStorage.FindFirstBlockId(m_defWorkSheetTable);
            string crpytData = string.Empty;
            // Encryption is used only with a non-empty password and non-empty text; empty text is
            // stored as it is. If encryption fails, nothing is written, the check code is not
            // touched and an exception is thrown.
            if (!string.IsNullOrEmpty(encryptPassword) && !string.IsNullOrEmpty(xml)
                && !Crypto.EncryptData(xml, encryptPassword, encryptSalt, ref crpytData))
            {
                throw new DiagramStorageException(PlcReadWrite.SystemError);
            }
            m_blockStorage.ImportBlockItemData(m_defWorkSheetTable, m_defWorkSheetTable.Cols.First(), szBlockId, !string.IsNullOrEmpty(crpytData) ? crpytData : xml);
            m_blockStorage.Commit();

            // The check code is recomputed after the commit so it matches what is stored.
            // GetWorkSheetData verifies it before every read.
            this.UpdateProgramDbCrc();
        }

        /// <summary>
        /// Worksheet-data acquisition
        /// </summary>
        /// <returns>worksheet-data XML text</returns>
        protected string GetWorkSheetData()
        {
            string decryptPassword = string.Empty;
            string decryptSalt = string.Empty;
            if (!GetEncryptionPasswordAndSalt(out decryptPassword, out decryptSalt))
            {
                return DefaultWorkSheetData;
            }
            return GetWorkSheetData(decryptPassword, decryptSalt);
        }

        /// <summary>
        /// Worksheet-data acquisition
        /// </summary>
        /// <param name="decryptPassword">password for decryption</param>
        /// <param name="decryptSalt">salt for decryption</param>
        /// <returns>worksheet-data XML text</returns>
        protected string GetWorkSheetData(string decryptPassword, string decryptSalt)
        {
            // Checked before reading, so a mismatching check code throws instead of returning
            // data.
            this.CheckProgramDbCrc();

            string szBlockId = m_blockStorage.FindFirstBlockId(m_defWorkSheetTable);
            string xml = m_blockStorage.ExportBlockItemData(m_defWorkSheetTable, m_defWorkSheetTable.Cols.First(), szBlockId);
            string decryptData = string.Empty;
            // Without a password the stored text is returned unchanged. A failed decryption yields
            // the default program rather than an exception.
            if (!string.IsNullOrEmpty(decryptPassword)
                && !string.IsNullOrEmpty(xml)
                && !Crypto.DecryptData(xml, decryptPassword, decryptSalt, ref decryptData))
            {
                return DefaultWorkSheetData;
            }
            return string.IsNullOrEmpty(decryptData) ? xml : decryptData;
        }

        /// <summary>
        /// The pattern sheet for converting XML data is obtained to verify the change.
        /// </summary>
        protected virtual string GetProgramModifyCheckStyleSheet()
        {
            // An identity transform with one empty template: every addData directly under body is
            // dropped and everything else is copied as it is. Two programs that differ only in
            // body/addData compare equal. Elements in a namespace are not matched by these
            // patterns.
            string styleSheet =
            "<?xml version='1.0' encoding='utf-8'?>" +
            "<xsl:stylesheet version='1.0' " +
            " xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" + 
            "  <xsl:template match='body/addData'>" +
            "  </xsl:template>" + 
            "  <xsl:template match='@*|node()'>" +
            "    <xsl:copy>" +
            "      <xsl:apply-templates select='@*|node()'/>" +
            "    </xsl:copy>" +
            "  </xsl:template>" +
            "</xsl:stylesheet>";

            return styleSheet;
        }

        /// <summary>
        /// Path of the cached export file
        /// </summary>
        private string m_cacheExportFile;

        /// <summary>
        /// Shared memory of the exported file
        /// </summary>
        protected SharedMemory m_mmap;

        /// <summary>
        /// Token of the file version
        /// </summary>
        protected const string szFileVersionToken = "version";

        /// <summary>
        /// Separator of the file version
        /// </summary>
        protected const string szFileVersionSeparator = "=";

        /// <summary>
        /// File version 1
        /// </summary>
        protected const string szFileVersion_1 = "1.0.0.0";

        /// <summary>
        /// Latest file version
        /// </summary>
        protected const string szFileVersionLatest = "1.0.0.0";

        /// <summary>
        /// Make sure your export only once
        /// </summary>
        /// <param name="szDatabaseName">name of the database</param>
        /// <param name="szFilePath">file path</param>
        /// <returns>success or not</returns>
        public bool ExportFile(string szDatabaseName, string szFilePath)
        {
            try
            {
                lock (m_asyncCacheExportFile)
                {
                    // Without a cache file the program is exported straight into shared memory.
                    // Otherwise the cached bytes are copied as they are, so changes made after
                    // MakeExportFileCache are missing from the export until ClearExportFileCache
                    // drops the cache.
                    if (string.IsNullOrEmpty(m_cacheExportFile))
                    {
                        // m_mmap stays alive after return and must be released with
                        // ReleaseExportedFile. MakeExportFileCache does nothing while it is set.
                        m_mmap = new SharedMemory(szFilePath);
                        using (MemoryMappedFileWriter sharedMemory = new MemoryMappedFileWriter(m_mmap.StreamWriter))
                        {
                            if (!ExportFileImpl(szDatabaseName, sharedMemory))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        using (FileStream fileCache = File.OpenRead(m_cacheExportFile))
                        {
                            m_mmap = new SharedMemory(szFilePath);
                            byte[] buffer = new byte[fileCache.Length];
                            fileCache.Read(buffer, 0, buffer.Length);
                            m_mmap.AppendBuffer(buffer);
                            m_mmap.Commit();
                        }
                    }
                }
            }
            catch (SystemException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Save message flag
        /// </summary>
        /// <param name="writer">writer of output</param>
        /// <param name="szDatabaseName">name of the database</param>
        /// <returns>success or not</returns>
        protected virtual bool ExportFileImpl(string szDatabaseName, IExportFileWriter writer)
        {
            try
            {
                // ImportFile reads these six lines back in the same order: header, element id,
                // table name, keyword list, compressed program, block id. Because the keyword list
                // travels with the file, names can be restored even if a subclass uses another
                // dictionary.
                string szHeader = DiagramStorage.szFileVersionToken + DiagramStorage.szFileVersionSeparator + DiagramStorage.szFileVersion_1;
                writer.WriteLine(szHeader);
                writer.WriteLine(this.ElementId);
                writer.WriteLine(WorkSheetTableName);
                writer.WriteLine(ProgramSourceCompressor.ExportKeyWordList());
                // GetProgramSource returns pending edits when there are any, so unsaved changes
                // are exported.
                writer.WriteLine(ProgramSourceCompressor.Compress(GetProgramSource()));
                writer.WriteLine(new IdToStringTranslator(m_TranslatorContext).Translate(GetBlockID()));

                // The writer is closed here, and the caller's using then disposes it as well.
                writer.Close();
            }
            catch (SystemException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clear exportd file cache
        /// </summary>
        /// <returns>success or not</returns>
        public bool ReleaseExportedFile()
        {
            // Requires a prior ExportFile; with m_mmap null this throws NullReferenceException.
            m_mmap.Dispose();
            m_mmap = null;

            return true;
        }

        /// <summary>
        /// Save message flag
        /// </summary>
        /// <param name="szDatabaseName">name of the database</param>
        /// <param name="szFilePath">file path</param>
        /// <returns>success or not</returns>
        public virtual bool ImportFile(string szDatabaseName, string szFilePath)
        {
            try
            {
                // The reader does not look for a byte-order mark and reads the file as UTF-8.
                using (StreamReader sr = new StreamReader(szFilePath, false))
                {
                    string[] versionStr = sr.ReadLine().Split(new string[] { DiagramStorage.szFileVersionSeparator }, StringSplitOptions.None);
                    if ((2 != versionStr.GetLength(0))
                     || (DiagramStorage.szFileVersionToken != versionStr[0])
                     || (DiagramStorage.szFileVersion_1 != versionStr[1]))
                    {
                        return false;
                    }
                    // The element id line is skipped. The data goes to this object's element, not
                    // to the one it was exported from.
                    sr.ReadLine();

                    string szTable = sr.ReadLine();
                    // This must come before DeCompress, because it loads the restore tables
                    // DeCompress uses.
                    if (!ProgramSourceCompressor.ImportKeyWordList(sr.ReadLine()))
                    {
                        return false;
                    }
                    string szSource = sr.ReadLine();
                    string szBlockId = sr.ReadLine();
                    // A file for another table, or one with an empty source line, is skipped and
                    // still reported as success.
                    if ((szTable == DiagramStorage.WorkSheetTableName) && (!string.IsNullOrEmpty(szSource)))
                    {
                        // One Open surrounds the whole import, so CreateWorkSheetBlock, which does
                        // not open on its own, and Save share one connection and the lock.
                        Open();
                        try
                        {
                            // Without a block id line no block is created here; Save then makes
                            // one because the table is empty.
                            if (!string.IsNullOrEmpty(szBlockId))
                            {
                                this.CreateWorkSheetBlock(new StringToIdTranslator(m_TranslatorContext).Translate(szBlockId));
                            }

                            string szData = ProgramSourceCompressor.DeCompress(szSource);

                            this.SetProgramSource(szData);
                            // Set just around Save so the password lookup runs in reading mode,
                            // and reset in the finally even if Save throws.
                            this.m_plcReading = true;
                            // Save checks for differences, so importing a program equal to the
                            // stored one, apart from body/addData, writes nothing.
                            this.Save();
                        }
                        finally
                        {
                            this.m_plcReading = false;
                            Close();
                        }
                    }
                }
            }
            catch (SystemException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Synchronization
        /// </summary>
        private object m_asyncCacheExportFile = new object();

        /// <summary>
        /// Try making memo-mapped file for export
        /// </summary>
        public void MakeExportFileCache()
        {
            // TryEnter is used instead of lock, so the cache is not built at all while an export
            // or a clear holds the lock, rather than waiting for it.
            if (!Monitor.TryEnter(m_asyncCacheExportFile))
            {
                return;
            }
            try
            {
                if (null != m_mmap)
                {
                    return;
                }
                // GetTempFileName creates an empty file, and FileWriter appends to it, so the
                // export starts at the beginning. The path is kept for ExportFile only when the
                // export succeeds.
                string filePath = Path.GetTempFileName();
                using (FileWriter fileWriter = new FileWriter(filePath))
                {
                    if (ExportFileImpl(m_databaseName, fileWriter))
                    {
                        m_cacheExportFile = filePath;
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_asyncCacheExportFile);
            }
        }

        /// <summary>
        /// Clear cache for export file
        /// </summary>
        public void ClearExportFileCache()
        {
            lock (m_asyncCacheExportFile)
            {
                try
                {
                    if (string.IsNullOrEmpty(m_cacheExportFile))
                    {
                        return;
                    }

                    File.Delete(m_cacheExportFile);
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    // Reset even when the delete fails, so ExportFile falls back to a fresh
                    // export.
                    m_cacheExportFile = null;
                }
            }
        }

        #endregion

        #region Change system

        /// <summary>
        /// File to replace
        /// </summary>
        /// <remarks>
        /// <para>Prerequisite 1. Consistent in the Element PG of file by DiagramStorage+Plus</para>
        /// <para>Prerequisite 2. DiagramStorage of database connection for the file to release</para>
        /// </remarks>
        /// <param name="srcFileName">file path directory that is replaced</param>
        /// <param name="srcFileArchive">flag of archive file to be replaced</param>
        /// <returns>success or not</returns>
        public bool CopyFileData(string srcFileName, bool srcFileArchive)
        {
            // SetWorkSheetBlock deletes and recreates the database file, which needs the
            // connection to be really closed, so this refuses while any Open is pending. The lock
            // is on the same object Open uses, so no other thread can open in between.
            if (0 < m_openRefCnt)
            {
                return false;
            }
            lock (m_blockStorage)
            {
                try
                {
                    DiagramBlock oBlock = new DiagramBlock();
                    using (BlockStorageController srcBlockStorage = new BlockStorageController(m_TranslatorContext, srcFileArchive))
                    {
                        srcBlockStorage.Open(srcFileName);

                        string szBlockId = srcBlockStorage.FindFirstBlockId(m_defWorkSheetTable);
                        if (!string.IsNullOrEmpty(szBlockId))
                        {
                            oBlock.Id = StringToGuidIdTranslator.Instance.Translate(szBlockId, m_TranslatorContext);
                            // The stored text is copied as read, without decrypting, and written
                            // again through SetWorkSheetBlock with the current password.
                            oBlock.Data = srcBlockStorage.ExportBlockItemData(m_defWorkSheetTable, m_defWorkSheetTable.Cols.First(), szBlockId);
                        }

                        srcBlockStorage.Close();
                    }
                    if (!SetWorkSheetBlock(oBlock))
                    {
                        return false;
                    }
                }
                catch (System.Exception)
                {
                    return false;
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Change of storage type
        /// </summary>
        /// <remarks>
        /// Prerequisite 1. Consistent in the Element PG of file by DiagramStorage+Plus
        /// Prerequisite 2. DiagramStorage of database connection for the file to release
        /// </remarks>
        /// <param name="changeFileName">file path directory that is replaced</param>
        /// <param name="changeFileArchive">flag of archive file to be replaced</param>
        /// <returns>success or not</returns>
        public bool ChangeStorageType(string changeFileName, bool changeFileArchive, string decryptPassword, string decryptSalt, string encryptPassword, string encryptSalt)
        {
            lock (m_blockStorage)
            {
                string szChgFileName = string.Empty;
                try
                {
                    // As in CopyFileData, the file is about to be deleted, so no connection may be
                    // open.
                    if (0 < m_openRefCnt)
                    {
                        return false;
                    }

                    DiagramBlock oBlock = new DiagramBlock();
                    oBlock.Id = this.GetBlockID();
                    if (null != oBlock.Id)
                    {
                        // GetProgramSource returns pending edits when there are any, so those are
                        // what the new file receives.
                        oBlock.Data = this.GetProgramSource(decryptPassword, decryptSalt);
                    }
                    // The cast throws when m_blockStorage is another type, and the catch turns
                    // that into false.
                    if (!((BlockStorageController)m_blockStorage).ChangeBlockStorageType(changeFileArchive))
                    {
                        return false;
                    }

                    szChgFileName = m_databaseName;
                    // From here on every Open uses the new path. The old file is deleted only
                    // after the block has been written, and only if the path changed.
                    m_databaseName = changeFileName;
                    if (!SetWorkSheetBlock(oBlock, encryptPassword, encryptSalt))
                    {
                        return false;
                    }

                    if (szChgFileName != m_databaseName)
                    {
                        File.Delete(szChgFileName);
                    }
                }
                catch (System.Exception)
                {
                    return false;
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region other

        /// <summary>
        /// It displays inlineST function block that is pasted onto chart with hidden parameters,
        ///  and checks whether existing or not.
        /// </summary>
        /// <returns>Existing or not</returns>
        public virtual bool AnyFbFunWithHiddenParameters()
        {
            bool bRet = false;

            // When an editor accesser is attached it is asked instead of parsing the stored
            // program.
            if (null != this.EditDataAccesser)
            {
                bRet = this.EditDataAccesser.AnyFbFunWithHiddenParameters();
            }
            else
            {
                string szProgram = this.GetProgramSource();

                XmlReaderSettings aXrSet = new XmlReaderSettings();
                aXrSet.IgnoreComments = true;
                aXrSet.IgnoreWhitespace = true;
                using (StringReader aSr = new StringReader(szProgram))
                {
                    using (XmlReader aXr = XmlReader.Create(aSr, aXrSet))
                    {
                        try
                        {
                            while (!bRet && aXr.ReadToFollowing("block"))
                            {
                                // Within each block only the first addData is used, and within it
                                // the data element named parameterInformations.
                                if (!aXr.ReadToDescendant("addData")
                                    || !ReadToDataElement(aXr, "parameterInfomations"))
                                {
                                    continue;
                                }

                                // jump to element of parameterInformations
                                if (!aXr.ReadToDescendant("parameterInformations")
                                    || !aXr.ReadToDescendant("parameterInformation"))
                                {
                                    continue;
                                }

                                //confirm that is what display set for parameterInformation element from declared structure.
                                do
                                {
                                    string szHidden = aXr.GetAttribute("hidden");
                                    if (!string.IsNullOrEmpty(szHidden))
                                    {
                                        // hidden is declared to display
                                        bRet = bool.Parse(szHidden);
                                    }
                                } while (!bRet && aXr.ReadToNextSibling("parameterInformation"));
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Jump the parameterInformations data element of addData element.
        /// </summary>
        /// <param name="xmlReader">The XML reader positioned in jump target element.</param>
        /// <param name="dataElementName">The name of the target element.</param>
        /// <returns>Executed with a success.</returns>
        private bool ReadToDataElement(XmlReader xmlReader, string dataElementName)
        {
            bool isSucceeded = false;
            if ((null != xmlReader)
                && !string.IsNullOrEmpty(dataElementName)
                && xmlReader.ReadToDescendant("data"))
            {
                do
                {
                    // Only the name attribute is compared. The reader is left on the matching data
                    // element for the next ReadToDescendant.
                    isSucceeded = ("parameterInformations" == xmlReader.GetAttribute("name"));
                } while (!isSucceeded && xmlReader.ReadToNextSibling("data"));
            }

            return isSucceeded;
        }

        /// <summary>
        /// Send a message to a window
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam);

        /// <summary>
        /// Confirm that there is a disadvantage in the way of created program and program on database.
        /// </summary>
        private void CheckProgramDbCrc()
        {
            using (EntityProvider oEntityProvider = new EntityProvider())
            {
                IDiagramData oDiagramData = oEntityProvider.FindElement(this.ElementId) as IDiagramData;
                // A missing element throws here, while UpdateProgramDbCrc ignores it.
                if (null == oDiagramData)
                {
                    throw new DiagramStorageException(PlcReadWrite.SystemError);
                }

                // A check code of 0 means none is kept, since UpdateProgramDbCrc stores 0 when the
                // code cannot be used. In that case the check is skipped.
                if (!oDiagramData.CanUseProgramDbCrc() || (0 == oDiagramData.GetProgramDbCrc()))
                {
                    return;
                }

                if (!oDiagramData.CheckProgramDbCrc())
                {
                    // error message is reported
                    int WM_ERROR_OCCURED_MESSAGE = 0x8000 + 1305;
                    // SendMessage waits until the main window has handled the message, so the
                    // report is finished before the exception below is thrown.
                    SendMessage(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle, WM_ERROR_OCCURED_MESSAGE, IntPtr.Zero, IntPtr.Zero);
                    // then diagram-storage-ex throws exception
                    throw new DiagramStorageException(PlcReadWrite.SystemError);
                }
            }
        }

        /// <summary>
        /// Reading from the PLC is in progress
        /// </summary>
        private bool m_plcReading;

        /// <summary>
        /// Get worksheet data encryption
        /// </summary>
        /// <remarks>For svPgm</remarks>
        /// <param name="password">set data</param>
        /// <param name="salt">set data</param>
        /// <returns>Acquisition was success try</returns>
        private bool GetEncryptionPasswordAndSalt(out string password, out string salt)
        {
            password = string.Empty;
            salt = string.Empty;
            using (EntityProvider oEntityProvider = new EntityProvider())
            {
                IDiagramData oDiagramData = oEntityProvider.FindElement(this.ElementId) as IDiagramData;
                if (null == oDiagramData)
                {
                    // This returns false only when the element is missing. An empty password means
                    // the data is stored unencrypted.
                    return false;
                }
                // m_plcReading is true only while ImportFile saves, so the password lookup can
                // differ during that phase.
                password = oDiagramData.GetEncryptionPassword(m_plcReading);
                salt = oDiagramData.GetEncryptionPasswordSalt(m_plcReading);
            }
            return true;
        }

        /// <summary>
        /// Decrypt the database of plc-read/write
        /// </summary>
        /// <param name="filePathName">filePath</param>
        /// <param name="fileArchive">flag of archive file to be replaced</param>
        /// <returns>Success or failure</returns>
        public bool DecryptFileData(string filePathName, bool fileArchive, string password, string salt)
        {
            // Rejected only when both password and salt are empty; either one alone may be empty.
            if (string.IsNullOrEmpty(filePathName) || (string.IsNullOrEmpty(password) && string.IsNullOrEmpty(salt)))
            {
                return false;
            }

            using (BlockStorageController aBlockStorage = new BlockStorageController(m_TranslatorContext, fileArchive))
            {
                // This works on another file through its own controller, outside this object's
                // lock and reference count.
                aBlockStorage.Open(filePathName);

                string szBlockId = aBlockStorage.FindFirstBlockId(m_defWorkSheetTable);
                if (string.IsNullOrEmpty(szBlockId))
                {
                    // no block item
                    return true;
                }
                string exportData = aBlockStorage.ExportBlockItemData(m_defWorkSheetTable, m_defWorkSheetTable.Cols.First(), szBlockId);
                string decryptData = string.Empty;
                // After a failed decryption the file stays as it was.
                if (!Crypto.DecryptData(exportData, password, salt, ref decryptData))
                {
                    return false;
                }
                aBlockStorage.ImportBlockItemData(m_defWorkSheetTable, m_defWorkSheetTable.Cols.First(), szBlockId, decryptData);
                aBlockStorage.Commit();

                aBlockStorage.Close();
            }
            return true;
        }

        /// <summary>
        /// To update the check-code of the program in the database.
        /// </summary>
        private void UpdateProgramDbCrc()
        {
            using (EntityProvider oEntityProvider = new EntityProvider())
            {
                IDiagramData oDiagramData = oEntityProvider.FindElement(this.ElementId) as IDiagramData;
                if (null == oDiagramData)
                {
                    return;
                }

                // When the check code cannot be used it is set to 0, which makes CheckProgramDbCrc
                // skip the check.
                if (oDiagramData.CanUseProgramDbCrc())
                {
                    oDiagramData.UpdateProgramDbCrc();
                }
                else
                {
                    // use as program database disabled
                    oDiagramData.SetProgramDbCrc(0);
                }
            }
        }

        #endregion

        /// <summary>
        /// Compression source data defempt member
        /// </summary>
        protected DiagramProgramSourceCompressor m_programSourceCompressor;

        /// <summary>
        /// Compression source data acquisition For further expansion.
        /// </summary>
        protected virtual DiagramProgramSourceCompressor ProgramSourceCompressor
        {
            get
            {
                // Created on first use, once per instance. The restore tables it fills are static
                // and shared by all instances.
                if (null == this.m_programSourceCompressor)
                {
                    this.m_programSourceCompressor = new DiagramProgramSourceCompressor();

                }
                return this.m_programSourceCompressor;
            }
        }

        /// <summary>
        /// Events start with an empty handler so they can be raised without a null check.
        /// </summary>
        public virtual event DiagramStorageEventHandler Saved = (s, args) => { };

        /// <summary>
        /// Event sent before the cache is needed
        /// </summary>
        public virtual event DiagramStorageEventHandler Updating = (s, args) => { };

		/// <summary>
		/// Get the default value of program
		/// </summary>
		protected virtual string DefaultWorkSheetData
		{
            get
            {
                // Returned when no element is found, when decryption fails and when the table is
                // empty. The replace table folds the xsi and xsd declarations on body into a
                // single token.
                return "<?xml version=\"1.0\" encoding=\"utf-16\"?><body xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><LD /></body>";
            } 
		}

        /// <summary>
        /// The Element-Id of the program owned
        /// </summary>
        public ulong ElementId { get; set; }

        /// <summary>
        /// Synchronization object of the syntax tree cache
        /// </summary>
        private object lockObj = new object();

        /// <summary>
        /// Syntax tree cache
        /// </summary>
        protected object syntaxTreeCache;

        /// <summary>
        /// Syntax tree cache
        /// </summary>
        public object SyntaxTreeCache
        {
            get
            {
                lock (lockObj)
                {
                    return syntaxTreeCache;
                }
            }
            set
            {
                lock (lockObj)
                {
                    syntaxTreeCache = value;
                }
            }
        }

        /// <summary>
        /// Queue of requests updating indexing data
        /// </summary>
        protected Queue<IIndexingDataUpdateRequest> m_queueIndexingDataUpdateRequest = new Queue<IIndexingDataUpdateRequest>();

        /// <summary>
        /// Event sent when updating indexing data is requested
        /// </summary>
        public virtual event DiagramStorageEventHandler IndexingDataUpdateRequested = (s, args) => { };

        /// <summary>
        /// Request updating indexing data
        /// </summary>
        /// <param name="addObjects">objects to add</param>
        /// <param name="addAll">flag that shows add everything</param>
        /// <param name="removeObjects">objects to remove</param>
        /// <param name="removeAll">flag that shows remove everything</param>
        public virtual void UpdateIndexingData(object addObjects, bool addAll, object removeObjects, bool removeAll)
        {
            lock (m_queueIndexingDataUpdateRequest)
            {
                // Only a request that both removes and adds everything supersedes earlier ones.
                // They are marked Skip but stay queued until the consumer takes them.
                if (removeAll && addAll)
                {
                    // queued requests are replaced by this one
                    foreach (IIndexingDataUpdateRequest request in m_queueIndexingDataUpdateRequest)
                    {
                        request.Skip = true;
                    }
                }
                m_queueIndexingDataUpdateRequest.Enqueue(new IndexingDataUpdateRequest(addObjects, addAll, removeObjects, removeAll));
            }
            // Raised after the queue lock is released, so a handler on another thread can fetch
            // the request without waiting.
            IndexingDataUpdateRequested(this, new Dictionary<string, string>());
        }

        /// <summary>
        /// Request remaking all indexing data
        /// </summary>
        /// <param name="funcAllObjects">function enumerating all objects</param>
        public virtual void RemakeIndexingData(Func<object> funcAllObjects)
        {
            lock (m_queueIndexingDataUpdateRequest)
            {
                foreach (IIndexingDataUpdateRequest request in m_queueIndexingDataUpdateRequest)
                {
                    request.Skip = true;
                }
                // Its AddObjects calls funcAllObjects on every read, so the objects reflect the
                // state when the request is processed, not when it was queued.
                m_queueIndexingDataUpdateRequest.Enqueue(new IndexingDataAllUpdateRequest(funcAllObjects));
            }
            IndexingDataUpdateRequested(this, new Dictionary<string, string>());
        }

        /// <summary>
        /// Get the oldest request updating indexing data
        /// </summary>
        /// <param name="request">request, null if there is none</param>
        public virtual void GetIndexingDataUpdateRequest(out IIndexingDataUpdateRequest request)
        {
            request = null;
            lock (m_queueIndexingDataUpdateRequest)
            {
                try
                {
                    // Peek leaves the request queued, so the same one is returned until
                    // OnIndexingDataUpdated(false) removes it. On an empty queue Peek throws,
                    // which leaves request null.
                    request = m_queueIndexingDataUpdateRequest.Peek();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        /// <summary>
        /// Notify that indexing data has been updated
        /// </summary>
        /// <param name="interruption">the update was interrupted</param>
        public virtual void OnIndexingDataUpdated(bool interruption)
        {
            // An interrupted update keeps the head request, so the next
            // GetIndexingDataUpdateRequest returns it again. Otherwise the head is dequeued and
            // disposed; on an empty queue Dequeue throws InvalidOperationException.
            if (!interruption)
            {
                lock (m_queueIndexingDataUpdateRequest)
                {
                    ((IDisposable)m_queueIndexingDataUpdateRequest.Dequeue()).Dispose();
                }
            }
        }

        /// <summary>
        /// Add or replace editing data to cache
        /// </summary>
        /// <param name="key">key of the data</param>
        /// <param name="customData">data</param>
        public virtual void AddCustomEditorData(CustomDataKey key, object customData)
        {
            if (m_CustomEditorData.ContainsKey(key))
            {
                m_CustomEditorData[key] = customData;
                return;
            }
            m_CustomEditorData.Add(key, customData);
        }

        /// <summary>
        /// Remove editing data from cache
        /// </summary>
        /// <param name="key">key of the data</param>
        public virtual void RemoveCustomEditorData(CustomDataKey key)
        {
            // Removing a missing key does nothing.
            if (m_CustomEditorData.ContainsKey(key))
            {
                m_CustomEditorData.Remove(key);
            }
        }

        /// <summary>
        /// Get editing data from cache
        /// </summary>
        /// <param name="key">key of the data</param>
        /// <returns>data, null if there is none</returns>
        public virtual object GetCustomEditorData(CustomDataKey key)
        {
            // A missing key gives null, so a stored null cannot be told apart from no entry.
            if (m_CustomEditorData.ContainsKey(key))
            {
                return m_CustomEditorData[key];
            }
            return null;
        }

        /// <summary>
        /// Dedicated block information class
        /// </summary>
        protected class DiagramBlock
        {
            /// <summary>
            /// Column name of 'Id'
            /// </summary>
            public const string IdColumn = "id";

            /// <summary>
            ///  Column name of 'Data'
            /// </summary>
            public const string DataColumn = "data";

            /// <summary>
            /// Set get Id of block
            /// </summary>
            public Id Id { set; get; }

            /// <summary>
            /// Set get body of block
            /// </summary>
            public string Data { set; get; }
        }

		/// <summary>
		/// Check if modified and logic of being equal for a program
		/// </summary>
		private class XmlModifyChecker
		{
			/// <summary>
			/// Apply a transform of the source, the destination object is compared with.
			/// </summary>
			/// <param name="src">XML source data</param>
			/// <param name="dst">XML destination data</param>
			/// <param name="styleSheet">XML transform rules</param>
			/// <returns>Confirm that there is change and equal.</returns>
			public static bool Equals(string src, string dst, string styleSheet)
			{
				#region Check the empty and an empty string

				// Only two empty strings count as equal. null with anything, even with null,
				// counts as changed: ("", "") is true, while (null, null) and ("", "<a/>") are
				// false.
				if (string.IsNullOrEmpty(src) || string.IsNullOrEmpty(dst))
				{
					// Empty and Equal to an empty string
					if ((string.Empty == src) && (string.Empty == dst))
					{
						return true;
					}
					return false;
				}

				#endregion

				#region XML different mission government comparative determination

				XslCompiledTransform xslTransform = new XslCompiledTransform();

				// Read an XML transform rule. 
				string srcText;
				string dstText;
				try
				{
					using (StringReader styleSheetReader = new StringReader(styleSheet))
					{
						using (XmlTextReader xsltReader = new XmlTextReader(styleSheetReader))
						{
							// The stylesheet is compiled again on every call.
							xslTransform.Load(xsltReader);
						}
					}
				}
				catch (System.Exception)
				{
					// XSLT syntax error
					return false;
				}

				srcText = ApplyStyleSheet(src, xslTransform);
				dstText = ApplyStyleSheet(dst, xslTransform);

				// Both sides go through the same transform and are compared as serialized text
				// with an ordinal Equals, so differences in attribute order or spacing count as
				// changes.
				return srcText.Equals(dstText);

				#endregion
			}

			#region inner process

			/// <summary>
			/// Apply a transform that was acquired.
			/// </summary>
			/// <param name="xml">XML data</param>
			/// <param name="xslTrans">XSL transform data</param>
			/// <returns>Data converted by applying a transform.</returns>
			private static string ApplyStyleSheet(string xml, XslCompiledTransform xslTrans)
			{
				string srcText = string.Empty;

				try
				{
					using (StringReader stringReader = new StringReader(xml))
					{
						using (XmlTextReader xmlReader = new XmlTextReader(stringReader))
						{
							// No external resources, such as a DTD, are fetched while reading the
							// program.
							xmlReader.XmlResolver = null;
							using (StringWriter stringWriter = new StringWriter())
							{
								using (XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter))
								{
									xslTrans.Transform(xmlReader, xmlWriter);
									srcText = stringWriter.ToString();
								}
							}
						}
					}

				}
				catch (System.Exception)
				{
					// Valid data to be acquired is returned if there is a source character.
				}

				return srcText;
			}

			#endregion
		}

        /// <summary>
        /// Decryption string of the file interface
        /// </summary>
        protected interface IExportFileWriter : IDisposable
        {
            void WriteLine(string value);
            void WriteLine(UInt64 value);
            void Close();
        }

        /// <summary>
        /// Decryption string of the file Implementation
        /// </summary>
        private class FileWriter : IExportFileWriter
        {
            private StreamWriter m_writer;

            /// <param name="filePath">file path</param>
            public FileWriter(string filePath)
            {
                // Opened in append mode, so an existing file is extended rather than overwritten.
                m_writer = new StreamWriter(filePath, true);
            }

            public void Dispose()
            {
                m_writer.Dispose();
                m_writer = null;
                GC.SuppressFinalize(this);
            }

            /// <param name="value">string</param>
            public void WriteLine(string value)
            {
                m_writer.WriteLine(value);
            }

            /// <param name="value">number</param>
            public void WriteLine(ulong value)
            {
                m_writer.WriteLine(value);
            }

            public void Close()
            {
                m_writer.Close();
            }
        }
        /// <summary>
        /// Memo-mapped file interface
        /// </summary>
        private class MemoryMappedFileWriter : IExportFileWriter
        {
            private SharedMemory.MemoryMappedStreamWriter m_writer;

            /// <param name="writer">writer of stream</param>
            public MemoryMappedFileWriter(SharedMemory.MemoryMappedStreamWriter writer)
            {
                m_writer = writer;
            }

            public void Dispose()
            {
                // This also disposes the writer taken from m_mmap.StreamWriter, so the wrapper
                // owns that writer.
                m_writer.Dispose();
                m_writer = null;
                GC.SuppressFinalize(this);
            }

            /// <param name="value">string</param>
            public void WriteLine(string value)
            {
                m_writer.WriteLine(value);
            }

            /// <param name="value">number</param>
            public void WriteLine(ulong value)
            {
                m_writer.WriteLine<ulong>(value);
            }

            public void Close()
            {
                m_writer.Close();
            }
        }
        /// <summary>
        /// Class of request updating indexing data
        /// </summary>
        protected class IndexingDataUpdateRequest : IIndexingDataUpdateRequest
{
        private object addObjects;
        /// <summary>
        /// Object to add
        /// </summary>
        public virtual object AddObjects
        {
            get { return addObjects; }
        }

        private bool addAll;
        /// <summary>
        /// Flag that indicates everything should be added
        /// </summary>
        public virtual bool AddAll
        {
            get { return addAll; }
        }

        private object removeObjects;
        /// <summary>
        /// Object to remove
        /// </summary>
        public virtual object RemoveObjects
        {
            get { return removeObjects; }
        }

        private bool removeAll;
        /// <summary>
        /// Flag that indicates everything should be removed
        /// </summary>
        public virtual bool RemoveAll
        {
            get { return removeAll; }
        }

        /// <summary>
        /// Skip the request or not
        /// </summary>
        public bool skip = false;

        /// <summary>
        /// this is the way to skip the request or not
        /// </summary>
        public virtual bool Skip
        {
            get
            {
                return skip;
            }
            set
            {
                skip = value;
            }
        }
        /// <summary>
        /// Initialize IndexingDataUpdateRequest with objects added and removed.
        /// </summary>
        /// <param name="addObjects">objects to add</param>
        /// <param name="addAll">flag that shows add everything</param>
        /// <param name="removeObjects">objects to remove</param>
        /// <param name="removeAll">flag that shows remove everything</param>
        public IndexingDataUpdateRequest(object addObjects, bool addAll, object removeObjects, bool removeAll)
        {
            this.addObjects = addObjects;
            this.addAll = addAll;
            this.removeObjects = removeObjects;
            this.removeAll = removeAll;
        }
            /// <summary>
            /// Release the objects of the request
            /// </summary>
        public virtual void Dispose()
        {
            this.addObjects = null;
            this.removeObjects = null;
            GC.SuppressFinalize(this);
        }
    }

        /// <summary>
        /// the class of updating all objects in indexing data
        /// </summary>
        protected class IndexingDataAllUpdateRequest : IndexingDataUpdateRequest
        {
            /// <summary>
            /// enumerate all indexing objects
            /// </summary>
            private Func<object> funcAllObjects;
            
            /// <summary>
            /// all objects that will be appended to indexing database
            /// </summary>
            public override object AddObjects
            {
                get
                {
                    return this.funcAllObjects();
                }
            }

            /// <summary>
            /// the constructor of IndexingDataAllUpdateRequest
            /// </summary>
            /// <param name="funcAllObjects">update all objects using the function</param>
            public IndexingDataAllUpdateRequest(Func<object> funcAllObjects)
                : base(null, true, null, true)
            {
                // addAll and removeAll are both passed as true, so the request reads as a full
                // rebuild.
                this.funcAllObjects = funcAllObjects;
            }

            /// <summary>
            /// override Dispose method
            /// </summary>
            public override void Dispose()
            {
                // After Dispose, reading AddObjects throws NullReferenceException because the
                // function is gone.
                funcAllObjects = null;
                base.Dispose();
            }
        }


        /// <summary>
        /// Editting-data to cache
        /// </summary>
        #region Editting data to cache
        private Dictionary<CustomDataKey, object> m_CustomEditorData = new Dictionary<CustomDataKey, object>();
        #endregion
    }
}
