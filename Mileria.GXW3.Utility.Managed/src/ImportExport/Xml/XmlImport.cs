/*
 * Breaks single text lines of an instruction list into the parts a ladder body is built from, and
 * recognises special lines: FB and FUN block markers, FBCALL and FUNCALL calls, STB lines and
 * <STBn> data markers. FormatInstruction is the entry point. Comment lines become statements,
 * pointer lines become a pointer plus a note, and all other lines go to FormatInstructionAndNote,
 * which cuts out each operand and passes it to FormatDevice. Initialize sets the skip-CRC flag on
 * an ILdBody and Dispose clears it, so the two calls belong together.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Utility.Managed.ImportExport.Xml
{
    /// <summary>
    /// XML导入工具类
    /// </summary>
    public class XmlImport : ImportBase
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="body">body</param>
        /// <returns>是否成功</returns>
        public override bool Initialize(string szCPUType, IBody body)
        {
            // Only bodies that implement ILdBody get the flag, and it is set before
            // base.Initialize so that base initialization already runs with it on.
            ILdBody ldBody = body as ILdBody;
            if (null != ldBody)
            {
                ldBody.SetSkipCRCCheck(true);
            }

            return base.Initialize(szCPUType, body);
        }

        /// <summary>
        /// 对象销毁，解放资源
        /// </summary>
        public override void Dispose()
        {
            // Undoes the SetSkipCRCCheck(true) from Initialize before the base releases its
            // resources.
            ILdBody ldBody = Body as ILdBody;
            if (null != ldBody)
            {
                ldBody.SetSkipCRCCheck(false);
            }

            base.Dispose();
        }

        /// <summary>
        /// Fills one group of out parameters and leaves the rest empty: a statement for lines
        /// starting with ';', a pointer with its note for pointer lines, and instruction, device
        /// and note text for everything else. Example: for "  ;[Title]Main" followed by the literal
        /// backslash-r backslash-n text and "more", the leading blanks are trimmed, the escape
        /// becomes a CRLF, and only ";[Title]Main" is kept.
        /// </summary>
        public void FormatInstruction(string szInstruction, CircuitFormatInstructionType formatType,
            out string szStatement, out string szPointer, out string szPIStatement,
            out string szInstructionAndDevice, out string szNote, out string oriInstructionAndDevice)
        {
            szStatement = string.Empty;
            szPointer = string.Empty;
            szPIStatement = string.Empty;
            szInstructionAndDevice = string.Empty;
            szNote = string.Empty;
            oriInstructionAndDevice = string.Empty;

            // An empty char array makes TrimStart remove leading white space, so an indented line
            // is classified by its first visible character.
            szInstruction = szInstruction.TrimStart(new char[] { });

            if (szInstruction.StartsWith(";"))
            {
                szStatement = FormatStatementAndNote(szInstruction);
                if (szStatement.StartsWith(";[Title]") || szStatement.StartsWith(";*[Title]"))
                {
                    int nIndex = szStatement.IndexOf("\r\n");
                    if (-1 != nIndex)
                    {
                        szStatement = szStatement.Substring(0, nIndex);
                    }
                }
                return;
            }

            string szOpe = szInstruction;
            string szStmtNote = string.Empty;
            // The first ';' starts the note even inside quotes. szOpe and szStmtNote are only used
            // for pointer lines, because the other branch parses the whole line again.
            int nCommentIndex = szInstruction.IndexOf(";");
            if (-1 != nCommentIndex)
            {
                szOpe = szInstruction.Substring(0, nCommentIndex).Trim();
                szStmtNote = FormatStatementAndNote(szInstruction.Substring(nCommentIndex));
            }

            if (IsPointer(szOpe))
            {
                if (IsLabel(szOpe))
                {
                    // Label pointers get a leading apostrophe, the same prefix that FormatDevice
                    // gives labels.
                    szPointer += "'";
                }

                szPointer += szOpe;

                szPIStatement = szStmtNote;
            }
            else
            {
                FormatInstructionAndNote(szInstruction, formatType,
                   out szInstructionAndDevice, out szNote,
                    out oriInstructionAndDevice);
            }
        }

        /// <summary>
        /// Returns true inside a PrgPou container when action and transition ladders have no END
        /// line and when other ladders have one. Outside a PrgPou container it returns true when FB
        /// and FUN ladders have no END line. A body with no parent, or any other ladder outside a
        /// PrgPou, gives false. Matching is on the whole line and ignores case, so "end" counts but
        /// "END ;x" does not.
        /// </summary>
        public bool CheckEndInstruction(List<string> instructionList)
        {
            IElement contenaor = Body.Parent;
            if (null != contenaor)
            {
                if (entityProvider.IsDerived(contenaor.Type, Types.PrgPou))
                {
                    if (IsActionLadder(Body) || IsTransitionLadder(Body))
                    {
                        return !instructionList.Any(e => e.Equals("END", StringComparison.OrdinalIgnoreCase));
                    }
                    else
                    {
                        return instructionList.Any(e => e.Equals("END", StringComparison.OrdinalIgnoreCase));
                    }
                }
                else if (IsFbLadder(Body) || IsFunLadder(Body))
                {
                    return !instructionList.Any(e => e.Equals("END", StringComparison.OrdinalIgnoreCase));
                }
            }
            return false;
        }

        public bool IsFbFunBlockStart(string szInstruciton)
        {
            return IsFbBlockStart(szInstruciton) || IsFunBlockStart(szInstruciton);
        }

        public bool IsFbBlockStart(string szInstruciton)
        {
            return szInstruciton.Equals(";*;FB BLK START", StringComparison.OrdinalIgnoreCase);
        }

        public bool IsFbCall(string szInstruciton)
        {
            // Because of the trailing space, a bare "FBCALL" is not a call. IsFunCall follows the
            // same rule for "FUNCALL ".
            if (szInstruciton.StartsWith(
                "FBCALL ",
                StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }
 
        public bool IsFbBlockEnd(string szInstruciton)
        {
            if (szInstruciton.Equals(";*;FB BLK END", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        public bool IsFunBlockStart(string szInstruciton)
        {
            return szInstruciton.Equals(";*;FUN BLK START", StringComparison.OrdinalIgnoreCase);
        }

        public bool IsFunCall(string szInstruciton)
        {
            if (szInstruciton.StartsWith(
                "FUNCALL ",
                StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }
 
        public bool IsFunBlockEnd(string szInstruciton)
        {
            if (szInstruciton.Equals(";*;FUN BLK END", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        public bool IsFbFunBlockEnd(string szInstruciton)
        {
            return IsFbBlockEnd(szInstruciton) || IsFunBlockEnd(szInstruciton);
        }

        public bool IsInputOutputParam(string szInstruciton)
        {
            // Needs exactly two parts when split on single spaces, with the second part starting
            // with IN: or OUT: in any case. "A in:B" is true, but "A  IN:B" splits into three
            // parts because of the double space and is false.
            string[] split = szInstruciton.Split(' ');
            if (2 == split.Count())
            {
                if (split[1].StartsWith("IN:",
                    StringComparison.OrdinalIgnoreCase)
                    || split[1].StartsWith("OUT:",
                    StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsSTBInstruction(string szInstruciton)
        {
            long lIstNo = -1;
            return IsSTBInstruction(szInstruciton, ref lIstNo);
        }

        /// <summary>
        /// The text after "STB", up to the first ';', must parse as a long. TryParse allows
        /// surrounding white space, so "STB 12 ;x" gives 12, and "STBX" returns false.
        /// </summary>
        private bool IsSTBInstruction(string szInstruciton, ref long lIstNo)
        {
            if (szInstruciton.StartsWith("STB",
               StringComparison.OrdinalIgnoreCase))
            {
                string szNumber = szInstruciton.Substring(
                    "STB".Length);

                int nIndex = szNumber.IndexOf(';');
                if (0 <= nIndex)
                {
                    szNumber = szNumber.Remove(nIndex);
                }
                return Int64.TryParse(szNumber, out lIstNo);
            }
            return false;
        }

        public ImportErrorCode SetStbNumber(string instruction)
        {
            long lIstNo = -1;
            // The parse result is not checked. lIstNo stays -1 when the text does not start with
            // STB and becomes 0 when the number fails to parse, because TryParse writes 0 on
            // failure.
            IsSTBInstruction(instruction, ref lIstNo);
            return SetStbNumber(lIstNo);
        }

        public bool IsSTBDataStart(string instruction)
        {
            long lIstNo = -1;
            return IsSTBDataStart(instruction, ref lIstNo);
        }

         /// <summary>
         /// Strips "&lt;STB" and the final "&gt;" and parses what is left. "&lt;STB7&gt;" sets
         /// lIstNo to 7, while "&lt;STB&gt;" leaves an empty string and returns false.
         /// </summary>
         public bool IsSTBDataStart(string instruction, ref long lIstNo)
         {
            if (instruction.StartsWith("<STB",
                StringComparison.OrdinalIgnoreCase) && instruction.EndsWith(">"))
            {
                string szNumber = instruction.Substring("<STB".Length);
                szNumber = szNumber.Substring(0, szNumber.Length - 1);
                return Int64.TryParse(szNumber, out lIstNo);
            }
            return false;
        }

        /// <summary>
        /// The tag is built from lIstNo.ToString(), so "&lt;/STB7&gt;" matches 7 but
        /// "&lt;/STB07&gt;" does not.
        /// </summary>
        public bool IsSTBDataEnd(string instruction, long lIstNo)
        {
            if (instruction.Equals(
                "</STB"
                + lIstNo.ToString()
                + ">",
                StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        #region 相关私有方法
        /// <summary>
        /// 格式化注释字符串
        /// </summary>
        /// <param name="szStatementNote">待格式化字符串</param>
        /// <returns>格式化后的注释</returns>
        private string FormatStatementAndNote(string szStatementNote)
        {
            // Turns the literal backslash-r backslash-n text stored in a line into a real CRLF. No
            // other escapes are handled.
            return szStatementNote.Replace("\\r\\n", "\r\n");
        }

        /// <summary>
        /// 格式化指令行
        /// </summary>
        /// <param name="szImportString">要格式化的字符串</param>
        /// <param name="szInstructionAndDevice">指令和元件</param>
        /// <param name="szNote">注释</param>
        private void FormatInstructionAndNote(string szImportString, CircuitFormatInstructionType formatType,
            out string szInstructionAndDevice, out string szNote,
            out string oriInstructionAndDevice)
        {
            szInstructionAndDevice = string.Empty;
            szNote = string.Empty;
            oriInstructionAndDevice = string.Empty;

            // The first space separates the instruction word from its operands. With no space, the
            // line can only carry a note after ';': "END;done" gives "END" and the note ";done".
            int nCmdIndex = szImportString.IndexOf(' ');

            if (-1 == nCmdIndex)
            {
                nCmdIndex = szImportString.IndexOf(";");

                if (-1 == nCmdIndex)
                {
                    szInstructionAndDevice = szImportString.ToUpper(GXW3CultureInfo.CurrentCulture);
                }
                else
                {
                    szInstructionAndDevice = szImportString.Substring(0, nCmdIndex).ToUpper(GXW3CultureInfo.CurrentCulture);
                    szNote = FormatStatementAndNote(szImportString.Substring(nCmdIndex));
                }

                oriInstructionAndDevice = szInstructionAndDevice;
            }
            else
            {
                int nFindIndex = szImportString.IndexOf(";");
                // A ';' before the first space ends the instruction word, and everything after it,
                // spaces included, is note: "LD;a b" gives "LD" and ";a b".
                if ((-1 != nFindIndex) && (nFindIndex < nCmdIndex))
                {
                    szInstructionAndDevice = szImportString.Substring(0, nFindIndex).ToUpper(GXW3CultureInfo.CurrentCulture);
                    szNote = FormatStatementAndNote(szImportString.Substring(nFindIndex));

                    oriInstructionAndDevice = szInstructionAndDevice;
                }
                else
                {
                    szInstructionAndDevice = szImportString.Substring(0, nCmdIndex).ToUpper(GXW3CultureInfo.CurrentCulture);
                    szImportString = szImportString.Substring(nCmdIndex).TrimStart(new char[] { });
                    string szOriDev = null;
                    // Starts with the same upper-cased word and then collects each operand as it
                    // was before FormatDevice converted it.
                    oriInstructionAndDevice = szInstructionAndDevice;
                    // Each pass takes one token off the front: a note that ends the line, a quoted
                    // string, or a plain operand. "MOV K10 D0 ;copy" yields K10, then D0, then the
                    // note ";copy".
                    while (!string.IsNullOrEmpty(szImportString))
                    {
                        if (szImportString.StartsWith(";"))
                        {
                            szNote = FormatStatementAndNote(szImportString);
                            szImportString = string.Empty;
                        }
                        else if (szImportString.IndexOfAny(
                            new char[] { '"',
                                '\'' }) == 0)
                        {
                            int nStrBegin = 0;
                            // Finds the closing quote, which may be either quote character, and
                            // skips any quote preceded by an odd-length run of '$'. In "a$"b"
                            // wrapped in double quotes, the quote at index 3 follows one '$' and
                            // is skipped, and the quote at index 5 closes the token.
                            while (-1 != nStrBegin)
                            {
                                nStrBegin = szImportString.IndexOfAny(
                                    new char[] { '"',
                                        '\'' }, nStrBegin + 1);
                                if (-1 != nStrBegin)
                                {
                                    bool isAfterQuotationEscape = false;
                                    for (int i = nStrBegin - 1; i > 0; i--)
                                    {
                                        if (!szImportString[i].Equals('$'))
                                        {
                                            break;
                                        }
                                        isAfterQuotationEscape = !isAfterQuotationEscape;
                                    }

                                    if (!isAfterQuotationEscape)
                                    {
                                        break;
                                    }
                                }
                            }

                            // With no closing quote, the rest of the line is appended unchanged to
                            // both outputs without going through FormatDevice.
                            if (-1 == nStrBegin)
                            {
                                szInstructionAndDevice += szImportString;
                                oriInstructionAndDevice += szImportString;
                                szImportString = string.Empty;
                            }
                            else
                            {
                                // FormatDevice also receives the instruction text built so far,
                                // which is how it tells whether the operand follows MOV or DMOV.
                                szInstructionAndDevice += " " + FormatDevice(szImportString.Substring(0, nStrBegin + 1), formatType,
                                        szInstructionAndDevice, out szOriDev);
                                oriInstructionAndDevice += " " + szOriDev;
                                szImportString = szImportString.Substring(nStrBegin + 1).TrimStart(new char[] { });
                            }
                        }
                        else
                        {
                            // A plain operand ends at a space or at a quote. K1 followed by a
                            // quoted string is split into K1 and the quoted part, which the next
                            // pass handles.
                            int nEndIndex = szImportString.IndexOfAny(new char[] {
                                ' ', '"', '\'', });
                            if (-1 == nEndIndex)
                            {
                                nFindIndex = szImportString.IndexOf(";");
                                if (-1 == nFindIndex)
                                {
                                    szInstructionAndDevice += " " + FormatDevice(szImportString, formatType,
                                        szInstructionAndDevice, out szOriDev);
                                    oriInstructionAndDevice += " " + szOriDev;
                                }
                                else
                                {
                                    szInstructionAndDevice += " " + FormatDevice(szImportString.Substring(0, nFindIndex), formatType,
                                        szInstructionAndDevice, out szOriDev);
                                    oriInstructionAndDevice += " " + szOriDev;
                                    szNote = FormatStatementAndNote(szImportString.Substring(nFindIndex));
                                }
                                szImportString = string.Empty;
                            }
                            else
                            {
                                nFindIndex = szImportString.IndexOf(";");
                                // A ';' before the operand's end cuts the operand there, makes the
                                // rest of the line the note, and ends the loop.
                                if ((-1 != nFindIndex) && (nFindIndex < nEndIndex))
                                {
                                    szInstructionAndDevice += " " + FormatDevice(szImportString.Substring(0, nFindIndex), formatType,
                                        szInstructionAndDevice, out szOriDev);
                                    oriInstructionAndDevice += " " + szOriDev;
                                    szNote = FormatStatementAndNote(szImportString.Substring(nFindIndex));
                                    szImportString = string.Empty;
                                }
                                else
                                {
                                    szInstructionAndDevice += " " + FormatDevice(szImportString.Substring(0, nEndIndex), formatType,
                                        szInstructionAndDevice, out szOriDev);
                                    oriInstructionAndDevice += " " + szOriDev;
                                    szImportString = szImportString.Substring(nEndIndex).TrimStart(new char[] { });
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 格式化指令和元件
        /// </summary>
        /// <param name="szDevice">指令和元件字符串</param>
        /// <returns>格式化后的指令和元件</returns>
        private string FormatDevice(string szDevice, CircuitFormatInstructionType formatType, string szInstructionAndDevice, out string oriDevice)
        {
            oriDevice = string.Empty;

            // A single quote at either end becomes a double quote, so 'abc' is looked up and
            // returned double-quoted, and oriDevice gets this same form.
            if (szDevice.StartsWith('\''.ToString()))
            {
                szDevice = "\"" +
                    szDevice.Substring(1, szDevice.Length - 1);
            }

            if (szDevice.EndsWith('\''.ToString()))
            {
                szDevice = szDevice.Substring(0, szDevice.Length - 1) +
                        "\"";
            }

            Variable device = GetVariable(szDevice);
            // ConvertKConstToHConstString is tried only on the input grid, for an AbstractDevice
            // that is not a Device, when the text built so far is MOV or DMOV alone or starts with
            // either followed by a space. If the conversion returns an empty string, the steps
            // below run instead.
            if (null != device && device is AbstractDevice && !(device is Device) &&
                CircuitFormatInstructionType.InputGrid == formatType &&
                (szInstructionAndDevice.Equals("MOV", StringComparison.InvariantCultureIgnoreCase) ||
                szInstructionAndDevice.Equals("DMOV", StringComparison.InvariantCultureIgnoreCase) ||
                szInstructionAndDevice.StartsWith("MOV ", StringComparison.InvariantCultureIgnoreCase) ||
                szInstructionAndDevice.StartsWith("DMOV ", StringComparison.InvariantCultureIgnoreCase)))
            {
                string convert = ConvertKConstToHConstString(device);
                if (!string.IsNullOrEmpty(convert))
                {
                    oriDevice = szDevice;
                    return convert;
                }
            }

            // A different string from GetConstDeviceString counts as a conversion. Otherwise the
            // text is kept, and a label gains a leading apostrophe that oriDevice keeps too.
            string szConverted = GetConstDeviceString(szDevice);
            if (!szConverted.Equals(szDevice))
            {
                oriDevice = szDevice;
                return szConverted;
            }

            if (IsLabel(szDevice))
            {
                szDevice = "'" + szDevice;
            }

            oriDevice = szDevice;
            return szDevice;
        }
        
        #endregion
    }
}
