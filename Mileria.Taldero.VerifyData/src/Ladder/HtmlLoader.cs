using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;

namespace Mileria.Taldero.VerifyData.Ladder
{
    /// <summary>
    /// Html(5) file loader
    /// </summary>
    /// <remarks>
    /// The element to be processed by the parser is only the currently processing string chain.
    /// The element to be processed by the parser is always the current row.
    /// Read only one row at a time and read as needed.
    /// Therefore, the next string must be characterized.
    /// We changed it to exclude them from parser management.
    /// </remarks>
    [DebuggerDisplay("CurrentString = {ProcessingString}")]
    public class HtmlLoader : StreamReader
    {
        // Currently processing string
        private string _ProcessingString;

        // Processing file path
        public string FilePath { get; set; }

        // Loaded line number
        public int LoadingLine { get; set; }

        // Currently processing string
        public string ProcessingString
        {
            // The getter trims both ends on every read, but the stored field keeps its spaces, so
            // lengths compared against match indexes refer to the trimmed text.
            get => _ProcessingString == null ? null : _ProcessingString.Trim();

            set => _ProcessingString = value;
        }

        // Constructor
        // 
        // The default ctor of StreamReader creates an instance
        // in that the BOM is checked and removed.
        // 
        // A recognizable code type is only UTF-8.
        // And since the Html file outputted from K5 is UTF-8 without BOM,
        // We do not need the BOM check.
        // Although it may be necessary for support by another Html tool.
        // 
        // BOM: Byte Order Mark
        public HtmlLoader(string filePath, Encoding encoding) :
            base(filePath, Encoding.GetEncoding("utf-8"))
        {
            // The encoding argument is ignored; the base reader always decodes as UTF-8 and drops
            // a leading BOM if one is present.
            FilePath = filePath;
            LoadingLine = 0;
            // Starting from an empty string makes the first GoNextString call read line one
            // instead of substringing.
            ProcessingString = "";
        }

        /// <summary>
        /// Sets the next string to process
        /// 
        /// If mode = 0:
        /// Read the next line from the current string if it is empty
        /// Or, when the versus pattern string is included,
        /// Cut the current string which wins the pattern and set the next string to be processed
        /// 
        /// If mode = 1:
        /// Forcibly read the next line,
        /// And set the tail of the currently processing string.
        /// </summary>
        /// <param name="match"></param>
        /// <param name="mode"></param>
        /// <param name="nextLine"></param>
        /// <returns></returns>
        public string GoNextString(Match match, int mode, out bool nextLine)
        {
            nextLine = false;

            // Mode 1 ignores the match and joins the next line onto the current text with one
            // space, so a tag split across lines can match on the next try.
            if (mode == 1)
            {
                var n = ReadTrimedLine();
                if (n == null)
                {
                    // At end of file the current text is left unchanged and null is returned.
                    return null;
                }
                
                // There is pattern matching at the end of the line.
                ProcessingString = ProcessingString + " " + n;
                return ProcessingString;
            }

            // An empty string means the last piece was used up, so the next line is read and
            // nextLine reports it.
            if (ProcessingString != null && ProcessingString.Length == 0)
            {
                ProcessingString = ReadTrimedLine();
                nextLine = true;

                return ProcessingString;
            }

            if (match != null)
            {
                // When the match covers the whole trimmed text, the line is used up and the next
                // one is read; otherwise only the text after the match is kept.
                if (ProcessingString.Length == match.Length)
                {
                    // The current string to be processed is completed
                    // Go to the next string
                    ProcessingString = ReadTrimedLine();
                    nextLine = true;

                    return ProcessingString;
                }
                else
                {
                    // We return the rest string of the pattern match.
                    ProcessingString = ProcessingString.Substring(match.Index + match.Length);

                    return ProcessingString;
                }
            }

            // With no match and text still pending, nothing moves.
            return ProcessingString;
        }

        /// <summary>
        /// Sets the next string to process
        /// 
        /// If the currently processing string is empty
        /// Loads the next line and returns that string.
        /// 
        /// Or, when the versus pattern string is included,
        /// Cut the currently processing string which wins the pattern
        /// Set the remaining string to the currently processing string and return it.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public string GoNextString(int index, int length)
        {
            // There is no corresponding element match within the row.
            if (ProcessingString != null && ProcessingString.Length == 0)
            {
                ProcessingString = ReadTrimedLine();

                return ProcessingString;
            }

            // Only the length is compared, so this branch treats the piece as used up only when
            // the closing tag fills the whole text.
            if (length == ProcessingString.Length)
            {
                // The current string to be processed is completed
                // Go to the next string
                ProcessingString = ReadTrimedLine();

                return ProcessingString;
            }
            else
            {
                // We return the rest string of the pattern match.
                ProcessingString = ProcessingString.Substring(index + length);

                return ProcessingString;
            }
        }


        // Read the next line and count it
        private string ReadTrimedLine()
        {
            // ReadLine strips the line break; LoadingLine counts only lines actually read, so it
            // is 1-based once reading begins.
            var textLine = ReadLine();

            if (textLine != null)
            {
                LoadingLine++;
                return textLine;
            }
            else
            {

                return null;
            }
        }
    }
}
