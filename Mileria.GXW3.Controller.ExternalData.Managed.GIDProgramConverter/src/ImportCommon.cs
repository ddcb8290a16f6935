/*
 * Reads GID program text line by line and turns it into project data. The text is held as a static
 * list of lines, with a static cursor (LineIndex) that points at the current line and is shared by
 * every instance. The Content setter must run first, because it resets the cursor. GetNextLine,
 * GetNextCodeLine, SkipToLine, GetComment and SkipComment move the cursor forward, and a line that
 * is not consumed is pushed back by stepping the cursor down by one. Messages go to the inherited
 * progressLogger, tagged with a 1-based line number. Helpers rewrite IEC addresses to MELSEC
 * devices and split declarations, and PreserveState/RestoreState snapshot the static reader state.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

#endregion

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    // Responsibility: Provide GID program import common processing
    public class ImportCommon : CommonImportExport
    {
        /// <summary>
        /// Holds one snapshot of the static reader state, filled by PreserveState and read back by
        /// RestoreState; each instance has its own.
        /// </summary>
        private ImportState importState = new ImportState();

        /// <summary>
        /// Characters that split a network property line into key and value.
        /// </summary>
        protected static readonly char[] NetworkPropertySeparators = new char[] { ' ', ':', '=', ';' };
        protected static readonly char[] NetworkPropertyValueTrim = new char[] { ' ', ';' };
        protected static readonly char[] GlobalDutAddressSeparator = new char[] { ',' };        
        /// <summary>
        /// A type follows this prefix in a variable declaration, and VarTypeDelimiters ends it;
        /// VarInitPrefix and VarInitDelimiters frame the initial value the same way.
        /// </summary>
        protected static readonly string VarTypePrefix = ": ";
        protected static readonly char[] VarTypeDelimiters = new char[] { ':', ';' };
        protected static readonly string VarInitPrefix = ":=";
        protected static readonly char[] VarInitDelimiters = new char[] { ';' };
        /// <summary>
        /// Marks a name written in quotes: GetDeclarationPart hands any text starting with these
        /// two characters to GetInvalidName.
        /// </summary>
        public static readonly string InvalidTextPrefix = "@'";
        protected static readonly string DtvMark = "~D";
        protected static readonly char Remark2Mark = (char)0x08; 
        /// <summary>
        /// Static, so every ImportCommon instance and subclass reads the same lines; it is set only
        /// through Content and RestoreState.
        /// </summary>
        private static IList<string> content;
        /// <summary>
        /// 0-based index of the current line; log messages report LineIndex + 1.
        /// </summary>
        protected static int LineIndex { get; set; }
        public static CpuType CpuType { get; set; }
        public static bool OpenedProjectSfcSupport { get; set; }
        protected static Project Project { get; set; }

        /// <summary>
        /// Write-only; assigning new lines also rewinds the cursor to 0. Because GetNextLine
        /// increments before reading, its first call returns element 1 or later, and element 0 is
        /// read only through GetCurrentLine.
        /// </summary>
        public IList<string> Content { set { LineIndex = 0; content = value; } }

        /// <summary>
        /// Gives back the text after DtvMark when the comment begins with it. If the mark is
        /// missing, or nothing follows it, stringHne is empty.
        /// </summary>
        protected void ReturnHne(string comment, out string stringHne)
        {
            stringHne = string.Empty;
            if (comment.StartsWith(ImportCommon.DtvMark))
            {
                comment = comment.Substring(ImportCommon.DtvMark.Length);
                if (0 < comment.Length)
                {
                    stringHne = comment;
                }
            }

            return;
        }

        protected string GetCurrentLine()
        {
            // Past the end this returns an empty string instead of failing, so callers cannot tell
            // end of input from a blank line.
            if (LineIndex < content.Count)
            {
                return content.ElementAt(LineIndex).Trim();
            }

            return string.Empty;
        }

        /// <summary>
        /// Moves to the next line and returns it trimmed, skipping blank lines unless skipEmptyLine
        /// is false. If it runs off the end, it returns false, and when not silent it logs an EOF
        /// message with content.Count as the line number.
        /// </summary>
        protected bool GetNextLine(out string line, bool skipEmptyLine = true, bool silent = false)
        {
            line = string.Empty;
            if (LineIndex < content.Count)
            {
                LineIndex++;

                // The assignment runs before the skip test, so with skipEmptyLine false the loop
                // exits at once and line holds the trimmed next line, even if that line is blank.
                while (LineIndex < content.Count && ((line = content.ElementAt(LineIndex).Trim()) == string.Empty && skipEmptyLine))
                {
                    LineIndex++;
                }
            }

            if (LineIndex < content.Count)
            {
                return true;
            }
            
            if(!silent)
            {
                SetProcessStatus(LogType.Info, Singleton<StringResource>.Instance.GetString(GXW3StringID.GIDProgramConverter_250_EOF), content.Count);
            }
            return false;
        }

        /// <summary>
        /// Unlike GetNextLine, this returns the next line untrimmed and never skips blank lines, so
        /// code text keeps its indentation.
        /// </summary>
        protected bool GetNextCodeLine(out string line, bool silent = false)
        {
            line = string.Empty;
            if (LineIndex < content.Count)
            {
                LineIndex++;

                if (LineIndex < content.Count)
                {
                    line = content.ElementAt(LineIndex);
                    return true;
                }
            }

            if (!silent)
            {
                SetProcessStatus(LogType.Info, Singleton<StringResource>.Instance.GetString(GXW3StringID.GIDProgramConverter_250_EOF), content.Count);
            }
            return false;
        }

        protected int GetCurrentLineIndex()
        {
            return LineIndex;
        }

        /// <summary>
        /// Has no lower-bound check. Callers use it to step back one line, so that the next
        /// GetNextLine returns the line just read again (any blank lines in between are skipped
        /// once more).
        /// </summary>
        protected void DecreaseLineIndex()
        {
            LineIndex--;
        }

        protected bool IsEOF()
        {
            return (LineIndex >= content.Count);
        }

        /// <summary>
        /// Advances until a trimmed line equals lineToFind exactly, ignoring matches inside a (*
        /// ... *) block. A line that both starts and ends a comment, such as "(* x *)", sets and
        /// then clears the flag, so the next line is tested normally.
        /// </summary>
        protected bool SkipToLine(string lineToFind, out string line, bool previousLine = false, bool silent = false)
        {
            bool inCommentBlock = false;
            while (GetNextLine(out line, skipEmptyLine: true, silent: silent))
            {
                if (line.StartsWith("(*"))
                {
                    inCommentBlock = true;
                }
                if (line.EndsWith("*)"))
                {
                    inCommentBlock = false;
                }

                if ((line == lineToFind) && !inCommentBlock)
                {
                    // Stepping back one line lets the caller's next GetNextLine return the matched
                    // line itself.
                    if (previousLine)
                    {
                        DecreaseLineIndex();
                    }
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the next non-blank line; if it opens with "(*", collects the comment's text into
        /// comment, one entry per line, without the delimiters. Example: "(*abc*)" gives ["abc"].
        /// If the line does not open a comment, the cursor is stepped back so the line can be read
        /// again. At end of input inside a comment it returns false, leaving the lines gathered so
        /// far in the list.
        /// </summary>
        protected virtual bool GetComment(IList<string> comment, out bool controlCharRemoved, bool silent = false, bool isTask = false)
        {
            comment.Clear();
            controlCharRemoved = false;

            string line = string.Empty;
            bool rc = GetNextLine(out line, skipEmptyLine: true, silent: silent);
            if (rc)
            {
                if (line.StartsWith("(*"))
                {
                    // Remove '(*'
                    line = line.Remove(0, 2);

                    // The fixed prefix "CJ" plus two backspace characters is dropped from task
                    // comments.
                    if (isTask && line.StartsWith("CJ\x8\x8"))
                    {
                        // Remove Task Index as it's added
                        line = line.Remove(0, "CJ\x8\x8".Length);
                    }

                    // Suppose ends in the same line
                    if (!line.EndsWith("*)"))
                    {
                        bool rcLoop = true;
                        do
                        {
                            // Inner comment lines keep backspace characters (third flag true); the
                            // closing line below is cleaned without that flag, so backspaces there
                            // are removed.
                            controlCharRemoved = controlCharRemoved | RemoveControlChar(ref line, true, true, true);
                            comment.Add(line);

                            // Blank lines inside a comment are kept as empty entries, because
                            // empty lines are not skipped here.
                            rcLoop = GetNextLine(out line, false, silent);
                            rc = rcLoop;
                        }
                        while ((rcLoop) && !line.EndsWith("*)"));
                    }

                    if (rc)
                    {
                        // remove '*)'
                        line = line.Remove(line.Length - 2, 2);

                        controlCharRemoved = controlCharRemoved | RemoveControlChar(ref line, true, true);
                        comment.Add(line);
                    }
                }
                else
                {
                    // The line is not a comment: step back so the caller's next read returns it.
                    LineIndex--;
                }
            }
            return rc;
        }

        /// <summary>
        /// Wraps GetComment and logs at most one warning when control characters were dropped from
        /// any line. The warning is skipped when silent or when reading failed.
        /// </summary>
        protected virtual bool GetComment(IList<string> comment, bool silent = false, string msgIfControlCharRemoved = null)
        {
            bool controlCharRemoved = false;

            // The cursor sits on the line before the comment: +1 reaches the comment's first line
            // and +1 makes it 1-based. If blank lines are skipped before the comment, this number
            // points above it.
            int line  = this.GetCurrentLineIndex() + 2;
            bool rc   =  GetComment(comment, out controlCharRemoved, silent);

            if((rc == true) && (silent == false) && (controlCharRemoved != false))
            {
                    if(msgIfControlCharRemoved == null)
                    {
                        msgIfControlCharRemoved = Singleton<StringResource>.Instance.GetString(GXW3StringID.GIDProgramConverter_250_ControlCharRemoved);
                    }

                    SetProcessStatus(LogType.Warning, msgIfControlCharRemoved, line);
            }

            return rc;
        }

        /// <summary>
        /// Consumes one (* ... *) comment without keeping its text. commentFound tells whether one
        /// was there; a non-comment line is pushed back. It returns false if input ends before
        /// "*)".
        /// </summary>
        protected virtual bool SkipComment(out bool commentFound, bool silent = false)
        {
            commentFound = false;
            string line;
            
            bool rc = GetNextLine(out line, skipEmptyLine: true, silent: silent);
            if (rc)
            {
                if (line.StartsWith("(*"))
                {
                    commentFound = true;

                    // Suppose ends in the same line
                    while (rc && (!line.EndsWith("*)")))
                    {
                        rc = GetNextLine(out line, skipEmptyLine: false, silent: silent);
                    }
                }
                else
                {
                    LineIndex--;
                }
            }
            return rc;
        }

        protected virtual bool SkipComment(bool silent = false)
        {
            bool commentFound;

            return SkipComment(out commentFound, silent);
        }

        /// <summary>
        /// Reports against the current line in 1-based form. Unlike SetProcessStatus, it calls the
        /// logger without checking it for null.
        /// </summary>
        protected virtual void WriteLog(LogType type, string msg)
        {
            progressLogger.Write(type, LineIndex + 1, msg, true);
        }

        /// <summary>
        /// Returns the logger's result, or true when no logger is set, so callers can keep going
        /// without one.
        /// </summary>
        protected virtual bool SetProcessStatus(LogType type, string statusMsg)
        {
            bool rc = true;

            if (progressLogger != null)
            {
                rc = progressLogger.Write(type, LineIndex + 1, statusMsg, false);
            }

            return rc;
        }

        protected virtual bool SetProcessStatus(LogType type, string statusMsg, int lineNumber, int refId = -1)
        {
            bool rc = true;

            if (progressLogger != null)
            {
                rc = progressLogger.Write(type, lineNumber, statusMsg, false, refId);
            }

            return rc;
        }

        /// <summary>
        /// These setters forward to progressLogger; they expect a logger to be present.
        /// </summary>
        public void SetDoNotCheckElement()
        {
            progressLogger.SetDoNotCheckElement();
        }

        public void SetProgressLoggerMainType(ProjectElementType type)
        {
            progressLogger.SetMainType(type);
        }

        public void SetProgressLoggerMainName(string name)
        {
            progressLogger.SetMainName(name);
        }

        public void SetProgressLoggerSubType(ProjectElementType type)
        {
            progressLogger.SetSubType(type);
        }

        public void SetProgressLoggerSubName(string name)
        {
            progressLogger.SetSubName(name);
        }

        public void ChangeGvlJumpDataToDtvGvlJumpData(string dtvSubName)
        {
            progressLogger.ChangeGvlJumpDataToDtvGvlJumpData(dtvSubName);
        }

        public void RemoveJumpInfo()
        {
            progressLogger.RemoveJumpInfo();
        }

        public void SetProgressLoggerIsLibrary(bool isLibrary)
        {
            progressLogger.IsLibrary = isLibrary;
        }
        
        public bool ConvertIECAddressesToMELSEC(ref string line)
        {
            bool found = false;
            int start = 0;
            int end = 0;
            string IECAddress = string.Empty;
            string MELSECAddress;
            int addrpos = FindNextIECAddressPos(line, start);

            while (addrpos != -1)
            {
                // Reset on each '%', so a failed match never reuses the previous address.
                found = false;
                start = addrpos;
                addrpos++;
                if (addrpos < line.Length)
                {
                    if (line[addrpos] == 'M' || line[addrpos] == 'I' || line[addrpos] == 'Q')
                    {
                        addrpos++;
                        if (addrpos < line.Length)
                        {
                            int addrpos_digit = addrpos;
                            if (line[addrpos] == 'X' || line[addrpos] == 'B' || line[addrpos] == 'W' || line[addrpos] == 'D')
                            {
                                addrpos_digit = addrpos + 1;
                            }
                            if (addrpos_digit < line.Length && char.IsDigit(line[addrpos_digit]))
                            {
                                addrpos_digit++;
                                // The scan stops at 100 characters after the area letter. If it
                                // gets that far, the candidate is dropped and the search resumes
                                // one character past the '%'.
                                for (; addrpos_digit < line.Length && (addrpos_digit - addrpos) < 100; addrpos_digit++)
                                {
                                    if (char.IsDigit(line[addrpos_digit]) ||
                                        ((line[addrpos_digit] == '.' || line[addrpos_digit] == '_') && addrpos_digit + 1 < line.Length && char.IsDigit(line[addrpos_digit + 1])))
                                    {
                                        continue;
                                    }
                                    break;
                                }

                                if ((addrpos_digit - addrpos) < 100)
                                {
                                    end = addrpos_digit;
                                    IECAddress = line.Substring(start, end - start);
                                    found = true;
                                }
                            }
                        }
                    }
                }
                if (found)
                {
                    bool isDevice;
                    MELSECAddress = DeviceConverter.ConvertIecToMelsec(IECAddress, CpuType, out isDevice);
                    // On success, start stays at the start of the inserted MELSEC text, and the
                    // next search begins there. On failure, the callee moves start one character
                    // forward.
                    ReplaceIECAddressWithMELSECAddress(ref line, IECAddress, MELSECAddress, ref start, isDevice);
                }
                else
                {
                    // Moving past this '%' keeps the loop from finding the same position again.
                    start++;
                }
                addrpos = FindNextIECAddressPos(line, start);
            }
            return true;
        }
        /// <summary>
        /// Virtual, so a subclass can change where an address candidate begins.
        /// </summary>
        public virtual int FindNextIECAddressPos(string line, int startPos)
        {
            return line.IndexOf('%', startPos);
        }

        public virtual void ReplaceIECAddressWithMELSECAddress(ref string line, string IECAddress, string MELSECAddress, ref int startPos, bool success)
        {
            // success is the isDevice flag from DeviceConverter. When it is false, the line is
            // left unchanged and only a warning naming the address is logged.
            if (success)
            {
                // Only the occurrence of IECAddress found at startPos is changed.
                line = line.Substring(0, startPos) + MELSECAddress + line.Substring(startPos + IECAddress.Length);
            }
            else
            {
                SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.GIDProgramConverter_250_IECAddressNotConverted), IECAddress));
                startPos = startPos + 1;
            }
        }

        /// <summary>
        /// Removes control characters except the allowed ones: CR/LF when allowLineBreak is set,
        /// tab when allowTab is set, backspace when allowBackspace is set. It returns whether
        /// anything was removed. The Any check first keeps s unchanged and unallocated when nothing
        /// needs removing.
        /// </summary>
        public static bool RemoveControlChar(ref string s, bool allowLineBreak = true, bool allowTab = true, bool allowBackspace = false)
        {
            if (s.Any(ch => char.IsControl(ch) && (!(allowLineBreak && ((ch == '\n') || (ch == '\r'))) && ! (allowTab && (ch == '\t')) && !(allowBackspace && (ch == '\x8')))))
            {
                s = new string(s.Where(ch => ((!char.IsControl(ch)) || (allowLineBreak && ((ch == '\n') || (ch == '\r'))) || (allowTab && (ch == '\t')) || (allowBackspace && (ch == '\x8')))).ToArray());

                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads a quoted name starting at startPos, just after "@'". It ends at the first quote
        /// not preceded by '$', and "$'" pairs are then turned back into single quotes. Example:
        /// "@'a$'b' : INT" with startPos 2 skips the quote at 4, ends at 6 (endPos), and returns
        /// "a'b". Without a closing quote it returns an empty string and endPos stays -1.
        /// </summary>
        public static string GetInvalidName(string line, int startPos, out int endPos)
        {
            // Compute end position of variable name
            endPos = -1;
            int searchPos = startPos;
            while (searchPos < line.Length)
            {
                int quotePos = line.IndexOf('\'', searchPos);
                if (quotePos != -1)
                {
                    if (line[quotePos - 1] != '$')
                    {
                        // reach "'" and not "$'"
                        // the end of variable name
                        endPos = quotePos;
                        break;
                    }
                    else
                    {
                        // find next "'"
                        searchPos = quotePos + 1;
                    }
                }
                else
                {
                    // not found the end of variable name
                    return string.Empty;
                }
            }

            if (endPos == -1)
            {
                return string.Empty;
            }

            var declPart = line.Substring(startPos, endPos - startPos);

            // Revert replacing
            var retText = declPart.Replace("$'", "'");

            return retText;
        }

        /// <summary>
        /// Extracts one declaration part starting at startPos. For quoted names, continuePos lands
        /// past the closing quote; otherwise varPart is the text up to the first delimiter, and
        /// continuePos points at that delimiter, which is not consumed. On failure it returns
        /// false, with varPart empty and continuePos equal to startPos.
        /// </summary>
        public static bool GetDeclarationPart(string line, int startPos, char[] delimiters, out string varPart, out int continuePos, bool trimWhitespace = true)
        {
            bool rc = true;
            continuePos = startPos;
            varPart = string.Empty;
            int top = -1;

            if ((startPos <= (line.Length - 2)) && (line.Substring(startPos, 2) == InvalidTextPrefix))
            {
                varPart = GetInvalidName(line, startPos + 2, out top);

                if (top != -1)
                {
                    // Seek past closing "'"
                    continuePos = top + 1;
                }
                else
                {
                    rc = false;
                }
            }
            else
            {
                top = line.IndexOfAny(delimiters, startPos);

                if (top != -1)
                {
                    varPart = line.Substring(startPos, top - startPos);
                    continuePos = top;
                }
                else
                {
                    rc = false;
                }
            }

            if (trimWhitespace)
            {
                varPart = varPart.Trim();
            }

            return rc;
        }

        /// <summary>
        /// Applies a parsed type and initial value to variable, logging warnings as it goes. If the
        /// type is rejected, typeSpec is converted only for the message, and the initial value is
        /// not applied at all.
        /// </summary>
        protected void SetVariableTypeAndInitial(Variable variable, string typeSpec, string initialSpec, bool isSdtMember)
        {
            bool typeLengthChanged;
            if (!variable.SetType(typeSpec, out typeLengthChanged))
            {
                Variable.ConvertStringType(ref typeSpec);

                SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.GIDProgramConverter_250_InvalidDataTypeReplaced),
                    variable.Name,
                    typeSpec));
                return;
            }
            if (typeLengthChanged)
            {
                // Report to log
                SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.GIDProgramConverter_250_SeqDataTypeLengthChanged),
                    variable.Name,
                    typeSpec));
            }

            // The initial value is applied only when it is not blank. For structure members it
            // also needs the variable to have a type, because the initial value is read against
            // that type.
            if (!string.IsNullOrWhiteSpace(initialSpec) && (!isSdtMember || !string.IsNullOrWhiteSpace(variable.Type)))
            {
                variable.SetInitial(initialSpec, out typeLengthChanged);
                if (typeLengthChanged)
                {
                    SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.GIDProgramConverter_250_IecDataTypeLengthChanged),
                        variable.Name,
                        typeSpec));
                }
            }
        }

        /// <summary>
        /// Snapshots the static reader state and the project's path, comment and position into
        /// importState. The lists are copied, so later edits do not change the snapshot. Content
        /// and Project must be set first.
        /// </summary>
        public void PreserveState()
        {
            importState.Content = content.ToList();
            importState.LineIndex = LineIndex;
            importState.CpuType = CpuType;
            importState.OpenedProjectSfcSupport = OpenedProjectSfcSupport;
            importState.Project.FilePath = Project.FilePath;
            importState.Project.Comment = Project.Comment.ToList();
            importState.Project.LinePosition = Project.LinePosition;
        }
        /// <summary>
        /// Puts back the last snapshot taken by PreserveState into the shared static state. The
        /// copies are taken again, so the snapshot can be restored more than once.
        /// </summary>
        public void RestoreState()
        {
            content = importState.Content.ToList();
            LineIndex = importState.LineIndex;
            CpuType = importState.CpuType;
            OpenedProjectSfcSupport = importState.OpenedProjectSfcSupport;
            Project.FilePath = importState.Project.FilePath;
            Project.Comment = importState.Project.Comment.ToList();
            Project.LinePosition = importState.Project.LinePosition;
        }
    }
}
