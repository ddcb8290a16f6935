using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.Taldero.Properties;
using Mileria.Taldero.Utility;
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Text;


namespace Mileria.Taldero.VerifyData.Ladder
{
    /// <summary>
    /// Html(5) File Parser.
    /// Only works with Html parsers.
    /// The declaration specification is Html5.
    /// The document specification is the latter MPE720's ladder editor output specification.
    /// </summary>
    /// <remarks>
    /// Create a tree using all elements in the Html file.
    /// There is an error in the case of three patterns of start tag, end tag and void element,
    /// I managed to fix it with the constructor,
    /// In the case of an abnormal structure that is not recognized,
    /// Obeys HTML rules and reads in units close to the end tag and leaves it as a branch of the tree.
    /// It is primarily intended to know the structure of a program created in a ladder language.
    /// As a semi-safety measure against malicious Html,
    /// It isn't recognize CommentTag, TextNode ,CDATASectionTag,
    /// Replace them with the wildcard element "<!---->".
    /// </remarks>
    public class HtmlParser
    {
        // Constant HtmlDoctype name
        private const string DocType = "<!DOCTYPE HTML>";

        // Tag pattern matching for start tag and void element
        //
        // TALDERO does not need to recognize closing tags.
        // It only judges whether it is a closing tag or not.
        private const string TagPattern = @"(<(?<tag>[^\s>]+)\s+(?<attrs>[^>]*?)>|<(?<tag>[^/>]+)?>)";
        /// <summary>
        /// This checks only that a "&lt;" not followed by "/" appears somewhere; ParseTag returns
        /// SystemError without it.
        /// </summary>
        private const string TagPattern2 = @"<[^/][.]*"; // Close tags are not allowed

        // closing tag prototype pattern 1
        private const string EndTagPattern1 = @".*?</{0}?>";

        // closing tag prototype pattern 2
        private const string EndTagPattern2 = @"</{0}?>";

        // Extract legacy attributes
        private const string WordPattern = @"((\s*(?<attr>[^\s]+?)\s*=\s*[""']*(?<val>[^""']*)[""']*)|(\s*(?<attr>[^\s>]+)))";

        // Extract attributes
        private const string AttrPattern = @"\s*(?<attr>[^\s]+?)\s*=\s*[""']*(?<val>[^""']*)[""']*";


        // Container
        public IHtmlElement Container;

        // root element 
        // It is the Html element that becomes the only child of the container.
        public IHtmlElement Root => Container.Contents.FirstOrDefault();

        /// <summary>
        /// ErrorMessage and ErrorFunction hold only the last failure recorded by Parse.
        /// </summary>
        public string ErrorMessage { get; set; }
        public string ErrorFunction { get; set; }

        /// <summary>
        /// Set only when a start tag never reaches its end tag; Parse formats its line number and
        /// tag into the message.
        /// </summary>
        public IHtmlElement ErrorContent { get; set; }

        private Regex TagPatternRegex = new Regex(TagPattern, RegexOptions.Compiled);
        private Regex TagPattern2Regex = new Regex(TagPattern2, RegexOptions.Compiled);
        private Regex WordPatternRegex = new Regex(WordPattern, RegexOptions.Compiled);
        private Regex AttrPatternRegex = new Regex(AttrPattern, RegexOptions.Compiled);

        /// <summary>
        /// The container is a synthetic "html" element at line 0; the parsed document's top element
        /// becomes its first child, which Root returns.
        /// </summary>
        public HtmlParser()
        {
            // Since it returns an arbitrary number,
            // You only need the container end.
            Container = ElementCreator.CreateLadderElement(null, "html", 0);
        }

        /// <summary>
        /// Parse the specified PldFile.
        /// </summary>
        /// <param name="filePath"></param>
        public ReturnCodes Parse(string filePath)
        {
            var returnCode = ReturnCodes.Success;

            try
            {
                // Opening the file can throw, which the outer catch turns into FileCanNotRead;
                // failures while parsing fall into the inner catch and become SystemError.
                using (var loader = new HtmlLoader(filePath, Encoding.GetEncoding("utf-8")))
                {
                    try
                    {
                        // Create a parse tree for the HTML5 document.
                        // Valid Document Type = HTML5 only
                        if (!ParseDocType(loader))
                        {
                            ErrorMessage = Resources.ErrorMessageLadder04;
                            // The file is rejected when its first line, upper-cased, is not
                            // exactly the HTML5 doctype.
                            return ReturnCodes.NotHtml5;
                        }

                        // Read the next pattern sequence in preparation for reading the start tag
                        // Sets the rest of the currently processing string.
                        loader.GoNextString(null, 0, out _);

                        // Parse from the end of DocType
                        if (ParseTag(Container, loader, 0) == ReturnCodes.InvalidStructure)
                        {
                            // Only InvalidStructure is reported; SystemError from ParseTag, such
                            // as text with no tags, still ends as Success.
                            returnCode = ReturnCodes.InvalidStructure;

                            // Error handling
                            ErrorMessage = string.Format(Resources.ErrorMessageLadder05,
                                ErrorContent.HtmlLineNo, ErrorContent.Tag);
                            DebugLog.LogWrite(ErrorMessage);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        returnCode = ReturnCodes.SystemError;
                        ErrorMessage = Resources.ErrorMessageLadder06;
                        ErrorFunction = MethodBase.GetCurrentMethod().Name;
                        DebugLog.LogWrite(ErrorMessage);
                        DebugLog.LogWrite(ErrorFunction);
                        DebugLog.LogWrite(ex.Message);
                        DebugLog.LogWrite(ex.StackTrace);
                    }
                }
            }
            catch (System.Exception ex)
            {
                returnCode = ReturnCodes.FileCanNotRead;
                ErrorMessage = Resources.ErrorMessageLadder02;
                ErrorFunction = MethodBase.GetCurrentMethod().Name;
                DebugLog.LogWrite(ErrorMessage);
                DebugLog.LogWrite(ErrorFunction);
                DebugLog.LogWrite(ex.Message);
                DebugLog.LogWrite(ex.StackTrace);
            }

            return returnCode;
        }

        private bool ParseDocType(HtmlLoader loader)
        {
            // Get the current processing string.
            // After acquiring, only the beginning space is removed.
            if (loader.GoNextString(null, 0, out _).ToUpper(GXW3CultureInfo.CurrentCulture) != DocType)
            {
                return false;
            }

            // Clearing the text makes the next GoNextString read the line after the doctype.
            loader.ProcessingString = "";

            return true;
        }

        private ReturnCodes ParseTag(IHtmlElement parentElem, HtmlLoader loader, int nest = 0)
        {
            // SystemError here means "no start tag in this text"; the caller keeps the text as a
            // text node instead of failing.
            if (!TagPattern2Regex.Match(loader.ProcessingString).Success)
            {
                return ReturnCodes.SystemError;
            }
            
                while (true)
                {
                    
                    Match match;
                    
                    // Read until the start tag is found. When reading to the end, The end is unusual.
                        // Determines if the pattern string for the opening tag matches the currently processing string.
                        match = TagPatternRegex.Match(loader.ProcessingString);
                        if (match.Success)
                        {
                            string tag, attribute;
                            IHtmlElement newElement;
                            bool isEndTag, isNextString;

                            // Text before a tag on the same line becomes text content of the
                            // parent.
                            if (match.Index != 0 && parentElem != null)
                            {
                                // Add the string before the tag as text.
                                var s = loader.ProcessingString.Substring(0, match.Index);
                                AddTextContent(parentElem, s, loader.LoadingLine);
                            }

                            // Tags are lower-cased so the end tag built in ParseEndTag matches the
                            // element's tag.
                            tag = match.Groups["tag"].Value.ToLower(GXW3CultureInfo.CurrentCulture);
                            attribute = match.Groups["attrs"].Value;

                            newElement = ElementCreator.CreateLadderElement(parentElem, tag, loader.LoadingLine);

                            // Set attributes and find out if it is an end tag
                            ParseAttributes(newElement, attribute, out isEndTag);

                            // Move to the next string
                            loader.GoNextString(match, 0, out isNextString);

                            // Verifies that the tag is closed in the same row.
                            // Or that there is no return's next row.
                            // Because there may be a text element in the next row on the end tag.
                            var loadNextRow = true;

                            // It is an end tag and there is no need to go to the next row.
                            // Or if it has any text mixed up to the end tag on the same line.
                            if (isEndTag && isNextString)
                            {
                                loadNextRow = false;
                            }

                            // A void element, or an end tag that needs no next row, is complete here.
                            if (newElement.ContentType == ContentTypes.Void || !loadNextRow)
                            {
                                return ReturnCodes.Success;
                            }

                            // Otherwise we isolate the closing tag and continue parsing.
                            while (true)
                            {
                                // Go to the next string
                                if (loader.GoNextString(null, 0, out isNextString) == null)
                                {
                                    break;
                                }

                                // If it is a closing tag, Terminate the process.
                                if (ParseEndTag(newElement, loader)) break;

                                // Go deeper and parse.
                                var result = ParseTag(newElement, loader, nest + 1);
                                if (result == ReturnCodes.SystemError)
                                {
                                    // Terminating the parse of that element
                                    // Save all processing strings in the text as texts.
                                    AddTextContent(newElement, loader.ProcessingString, loader.LoadingLine);

                                    // Clearing the text makes the next loop pass read a fresh
                                    // line, so untagged lines do not repeat.
                                    loader.ProcessingString = "";
                                }
                                else if (result == ReturnCodes.InvalidStructure)
                                {
                                    return ReturnCodes.InvalidStructure;
                                }
                            }

                            // An element that neither self-closed nor met its end tag stops the
                            // whole parse, and InvalidStructure is returned up the call chain.
                            if (!isEndTag && !newElement.IsFixed())
                            {
                                // Processing cannot continue until successfully parsed as an end tag
                                // Add start tag to parse error
                                ErrorContent = newElement;

                                return ReturnCodes.InvalidStructure;
                            }

                            // <Items with id="0"and class="0" are only outputs used internally, and errors do not matter.
                            if ("td" == tag)
                            {
                                // Table cells are analysed only after they are complete, so their
                                // children and attributes are all present.
                                LadderElement.AnalyzeTd(newElement);
                            }

                            return ReturnCodes.Success;
                        }
                        // If there is no tag start, append the next line to the currently processing string
                        else
                        {
                            // Go to the next string
                            if (loader.GoNextString(null, 1, out _) == null) // Force reading to next line
                            {
                                break;
                            }
                        }
                    }

                    return ReturnCodes.SystemError;
            }

        private bool ParseEndTag(IHtmlElement elem, HtmlLoader loader)
        {
            // Only an exact lower-case "</tag>" with no spaces is recognised.
            var endTag = "</" + elem.Tag + ">";
            var indexOfEndTag = loader.ProcessingString.IndexOf(endTag);
            if (0 <= indexOfEndTag)
            {
                // If the close tag is not first, add the string before it as text
                if (0 < indexOfEndTag)
                {
                    // A start tag before the end tag means a child comes first, so the end tag is
                    // left for later.
                    if (TagPatternRegex.Match(loader.ProcessingString.Substring(0, indexOfEndTag)).Success)
                    {
                        // A start tag comes before the close tag.
                        return false;
                    }

                    var s = loader.ProcessingString.Substring(0, indexOfEndTag);
                    AddTextContent(elem, s, loader.LoadingLine);
                }
                // Completed element
                elem.Fix();

                // Close tag processed.
                loader.GoNextString(indexOfEndTag, endTag.Length);

                return true;
            }
            return false;
        }

        // Add Text
        private void AddTextContent(IHtmlElement elem, string text, int lineNo)
        {
            // If there is no internal element, a Text element is forcibly added.
            if (0 == elem.Contents.Count)
            {
                ElementCreator.CreateLadderElement(elem, string.Empty, lineNo).AddText(text);
                return;
            }

            // The last element inside the container.
            var lastElement = elem.Contents.LastOrDefault();

            // Is it between the start tag and the end tag on the same line?
            // outside the Text element the start tag or end tag will be mixed in.
            // However, whether the text can be validated here is a separate problem.
            if (lastElement.HtmlLineNo == lineNo)
            {
                if (lastElement.ContentType == ContentTypes.Text)
                {
                    // If there is a Text element, add it there
                    lastElement.AddText(text);
                }
                else
                {
                    // If there are other content types,
                    // Create a new text element and add text.
                    ElementCreator.CreateLadderElement(elem, string.Empty, lineNo).AddText(text);
                }
            }
            else
            {
                // If the opening tag and the closing tag are on different lines,
                // All of them will be Text elements, except for certain elements.
                //
                // There is no tag in the currently processing string,
                // Since there is no end tag starting with spaces and tabs.
                // Furthermore, there is no empty row processing string.

                // Create a Text element in the next row of the element with the start tag and add text
                // When saving HTML with Sakura Editor etc., it will be saved with CR + LF. Therefore, CR + LF line breaks are added.
                ElementCreator.CreateLadderElement(elem, string.Empty, lineNo).AddText("\r\n" + text);
            }
        }

        // Parse a tag's legacy attribute string and set the attributes to the element.
        private bool ParseAttributes(IHtmlElement elem, string attributesText, out bool endTag)
        {
            endTag = false;

            if (attributesText != "")
            {
                // Each word is either name=value or a bare token; a bare "/" is the self-closing
                // marker.
                var matches = WordPatternRegex.Matches(attributesText);
                foreach (Match m in matches)
                {
                    bool isEndTag;
                    ParseAttribute(elem, m.Value, out isEndTag);

                    if (isEndTag)
                    {
                        endTag = true;
                    }
                }
            }

            return true;
        }

        // Parse a tag attribute string and set the attribute to the element.
        private bool ParseAttribute(IHtmlElement elem, string attributeText, out bool endTag)
        {
            endTag = false;

            // for 1 Attribute String Block
            if (attributeText == "")
            {
                return true;
            }

            var m = AttrPatternRegex.Match(attributeText);
            if (m.Success)
            {
                // Bare tokens other than "/" fail AttrPattern and are dropped without effect.
                elem.AddAttribute(m.Groups);
            }
            else if (attributeText.Trim() == @"/")
            {
                endTag = true;
            }
            return true;
        }
    }
}
