using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// POU import class (PRG, FUN or FB)
    /// </summary>
    public class PouImport : ImportCommon
    {
        /// <summary>
        /// Function part separators
        /// </summary>
        protected static readonly char[] FunctionPartSeparators = { ':' };

        /// <summary>
        /// POU part separators
        /// </summary>
        protected static readonly char[] PouPartSeparators = { ' ' };

        /// <summary>
        /// Class type of variables separators
        /// </summary>
        protected static readonly char[] VarClassSeparators = { ' ', '_' };

        /// <summary>
        /// Line
        /// </summary>
        private string line;

        /// <summary>
        /// Import POU
        /// </summary>
        /// <param name="pous">POU list</param>
        /// <param name="skipBody">True to skip body content</param>
        /// <returns>True if success</returns>
        public bool Import(IList<Pou> pous, bool skipBody)
        {
            this.SetProgressLoggerMainType(ProjectElementType.Program);
            this.SetProgressLoggerMainName(Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000432));   // PROGRAM

            bool result = true, importPou = true;
            string endPou = string.Empty, returnType = string.Empty;
            Pou pou = new Pou();
            // The line the stream is on now is the first line of the POU and so its start
            // position. ImportFlags may move past flag lines before the keyword is read.
            this.line = this.GetCurrentLine();
            pou.LinePosition = this.GetCurrentLineIndex();

            bool isUnnamedPou = false;

            // Flags
            result = this.ImportFlags(pou);

            // POU: 'PROGRAM prg', 'FUNCTION fun : retType', 'FUNCTION_BLOCK fb'
            if (result)
            {
                string[] pouParts;
                // The trailing space keeps FUNCTION_BLOCK out of this branch, so only a plain
                // function has its return type split off after the colon.
                if (this.line.StartsWith("FUNCTION "))
                {
                    string[] functionParts = this.line.Split(PouImport.FunctionPartSeparators, StringSplitOptions.RemoveEmptyEntries);
                    if (functionParts.Count() > 1)
                    {
                        // The text after the first colon is the return type. Anything after a
                        // second colon is dropped.
                        returnType = functionParts[1].Trim();
                    }
                    pouParts = functionParts[0].Split(PouImport.PouPartSeparators, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    pouParts = this.line.Split(PouImport.PouPartSeparators, StringSplitOptions.RemoveEmptyEntries);
                }

                // The split removes empty entries, so a blank line would leave no parts and this
                // index would throw.
                switch (pouParts[0])
                {
                    case "PROGRAM":
                        this.SetProgressLoggerMainType(ProjectElementType.Program);
                        pou.PouType = PouType.PRG;
                        endPou = "END_PROGRAM";
                        break;

                    case "FUNCTION":
                        this.SetProgressLoggerMainType(ProjectElementType.Function);
                        pou.PouType = PouType.FUN;
                        endPou = "END_FUNCTION";
                        break;

                    case "FUNCTION_BLOCK":
                        this.SetProgressLoggerMainType(ProjectElementType.FunctionBlock);
                        pou.PouType = PouType.FB;
                        endPou = "END_FUNCTION_BLOCK";
                        break;

                    default:
                        // If the line starts with anything else than FUNCTION, FUNCTION_BLOCK or PROGRAM
                        this.SetProcessStatus(LogType.Error, Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000313));  // Progam shall be implemented with PROGRAM, FUNCTION or FUNCTION_BLOCK keywords.
                        // endPou stays empty, so no end keyword can be searched for later.
                        result = false;     // Won't find the end pou keyword
                        break;
                }

                // POU Name
                if (result)
                {
                    if (pouParts.Count() > 1)
                    {
                        pou.Name = pouParts[1];
                        this.SetProgressLoggerMainName(pou.Name);
                    }
                    else
                    {
                        this.SetProcessStatus(LogType.Error, Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000314)); // missing name in the POU declaration.
                        // result stays true, so the checks below still run, but the POU is never
                        // added and the rest of it is skipped up to the end keyword.
                        importPou = false;  // No name -> No pou
                    }
                }

                // Check if POU already exists
                if (pous.Where(p => string.Equals(p.Name, pou.Name, StringComparison.OrdinalIgnoreCase)).Any())
                {
                    this.SetDoNotCheckElement();
                    this.SetProcessStatus(LogType.Error, Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000354)); // cannot be imported. Pou with same name already exists.
                    // From here on the flag means the end keyword was already consumed by the skip
                    // below.
                    isUnnamedPou = true;

                    // Skip content
                    result = this.SkipToLine(endPou, out this.line, false, false);
                }
                else
                {
                    if (result && importPou && pou.PouType == PouType.FUN)
                    {
                        // Check and convert return type
                        if (returnType.StartsWith(PouImport.InvalidTextPrefix))
                        {
                            int lineIndex;
                            // The return type is read through GetInvalidName with its 2 argument.
                            // The line index it hands back is not used.
                            returnType = GetInvalidName(returnType, 2, out lineIndex);
                        }
                        Variable.ConvertStringType(ref returnType);
                        // When the converted type fails the check, ReturnType is left unset and
                        // only a warning is logged, so the function is still imported.
                        if (!Variable.CheckStringType(returnType))
                        {
                            this.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000231), pou.Name, returnType));   // *** converted to DFLT for Return Type of ***.
                        }
                        else
                        {
                            pou.ReturnType = returnType;
                        }
                    }

                    // Comment: '(* comment *)'
                    if (result && importPou)
                    {
                        result = this.GetComment(pou.Comment, false, null);
                    }

                    // Header
                    if (result && importPou)
                    {
                        this.SetProgressLoggerSubType(ProjectElementType.Header);
                        result = this.ImportHeader(pou);
                    }

                    // Body: 'ST, 'FBD', 'LD', 'SFC', IL' or 'MELSEC_IL'
                    Pou newPou = null;
                    if (result && importPou)
                    {
                        // Reread the current line, because the header import may have moved the
                        // stream to the body language line.
                        this.line = this.GetCurrentLine();
                        this.SetProgressLoggerSubType(ProjectElementType.Body);
                        switch (this.line)
                        {
                            case "'LD'":
                            case "'FBD'":
                                LdFbdPou pouFbd = new LdFbdPou(pou);
                                // LD and FBD share one body importer, and only the language set
                                // here tells them apart.
                                pouFbd.PouLanguage = (this.line == "'LD'") ? PouLanguage.LD : PouLanguage.FBD;
                                newPou = pouFbd;
                                result = this.ImportLdFbdBody(newPou as LdFbdPou, out importPou, skipBody);
                                break;

                            case "'ST'":
                                newPou = new StPou(pou);
                                result = this.ImportStBody(newPou as StPou, out importPou, skipBody);
                                break;

                            case "'SFC'":
                                newPou = new SfcPou(pou);
                                result = this.ImportSfcBody(newPou as SfcPou, out importPou, skipBody);
                                break;

                            case "'IL'":
                            case "'MELSEC_IL'":
                                newPou = new IlMilPou(pou);
                                if (!skipBody)
                                {
                                    result = this.ImportIlMilBody(newPou as IlMilPou, out importPou);
                                }
                                else
                                {
                                    // With skipBody set the IL body is passed over rather than
                                    // parsed. Stepping back one line leaves the end keyword as the
                                    // next line, so the GetNextLine call after the switch reads it
                                    // and no skip follows.
                                    result = this.SkipToLine(endPou, out this.line, false, false);
                                    this.DecreaseLineIndex();
                                }
                                break;

                            default:
                                // indicate that language of the POU body is not supported.
                                importPou = false;
                                this.SetProcessStatus(LogType.Warning, Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000200)); // Language of Pou body is unknown
                                break;
                        }

                        // Only a POU whose body import both succeeded and was accepted is added.
                        // In every other case the list stays as it was.
                        if (result && importPou)
                        {
                            pous.Add(newPou);
                        }
                    }
                }
            }

            // Get next line for END_PROGRAM, END_FUNCTION or END_FUNCTION_BLOCK
            // but not if we don't know the POU (unnamed).
            if (result && !isUnnamedPou)
            {
                // Each branch stops just before the end keyword, so one more line is read here to
                // reach it. A duplicate POU has already skipped up to the keyword, which is why
                // this read is left out for it.
                result = this.GetNextLine(out this.line);
            }

            // Continue import until to 'END_PROGRAM', 'END_FUNCTION' or 'END_FUNCTION_BLOCK' line
            if (result && this.line != endPou)
            {
                if (importPou)
                {
                    this.SetProcessStatus(LogType.Warning, Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000200)); // Language of Pou body is unknown
                }
                result = this.SkipToLine(endPou, out this.line, false, false);
            }

            return result;
        }

        /// <summary>
        /// Import flags
        /// </summary>
        /// <param name="pou">POU to import</param>
        /// <returns>True if success</returns>
        private bool ImportFlags(Pou pou)
        {
            bool result = true;
            // The FLAG13 and FLAG14 markers are looked at only right after FLAG12, and each is
            // optional. A macro marker sets both flags and a following module marker clears
            // IsMcMcr again.
            if (this.line == "(*$FLAG12*)")     // Bypass {@macroProg}, {@moduleProg}, {@macroFB}, {@moduleFB
            {
                result = this.GetNextLine(out this.line);
                if (result && this.line == "(*$FLAG13*)") // Detect {@macroProg}, {@macroFB}
                {
                    pou.IsMacro = true;
                    pou.IsMcMcr = true;
                    result = this.GetNextLine(out this.line);
                }

                if (result && this.line == "(*$FLAG14*)") // Detect {@moduleProg}, {@moduleFB}
                {
                    pou.IsMcMcr = false;
                    result = this.GetNextLine(out this.line);
                }
            }

            return result;
        }

        /// <summary>
        /// Import POU header
        /// </summary>
        /// <param name="pou">POU to import</param>
        /// <returns>True if success</returns>
        private bool ImportHeader(Pou pou)
        {
            bool result = true;

            // Comment: '(* comment *)'
            this.SetProgressLoggerSubName(Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000415));   // Comment
            result = this.GetComment(pou.HeaderComment, false, null);

            // Variable: 'VAR_...'
            this.SetProgressLoggerSubName(Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000416));   // Variable declaration
            if (result)
            {
                // The header comment has been read, so this reads the line after it, which should
                // open the variable declarations.
                result = this.GetNextLine(out this.line);
            }
            // Only a first word of VAR is taken as the start of the declarations, so VAR_INPUT and
            // similar lines split on '_' to give VAR. Any other line leaves the header empty
            // without an error.
            if (result && this.line.Split(PouImport.VarClassSeparators, StringSplitOptions.RemoveEmptyEntries)[0] == "VAR")
            {
                HeaderImport headerImport = new HeaderImport();
                result = headerImport.Import(pou.Header);

                if (result)
                {
                    // EN and ENO count as the enable pair only when EN is an input and ENO an
                    // output; names match without regard to case. They are sorted by line index so
                    // First is the earlier one and Last the later one.
                    IOrderedEnumerable<LocalVariable> varEnEno = pou.Header.Where(lVar => (string.Compare(lVar.Name, "EN", StringComparison.OrdinalIgnoreCase) == 0 && lVar.ClassType == VariableClassType.VAR_INPUT) || (string.Compare(lVar.Name, "ENO", StringComparison.OrdinalIgnoreCase) == 0 && lVar.ClassType == VariableClassType.VAR_OUTPUT)).OrderBy(o => o.LineIndex);
                    // Exactly two matches are needed, so a header holding only one of EN or ENO,
                    // or either name declared twice, keeps every variable and leaves IsEnEno
                    // false.
                    pou.IsEnEno = varEnEno.Count() == 2;

                    if (pou.IsEnEno)
                    {
                        // Except runs before the renumbering, so the loops below only touch
                        // variables that stay in the header.
                        pou.Header = pou.Header.Except(varEnEno).ToList();
                        // Variables after the later of the pair move up by one, and the next loop
                        // moves them up once more. For example, with EN at 0 and ENO at 3, a
                        // variable at 5 becomes 3 and one at 2 becomes 1.
                        foreach (LocalVariable v in pou.Header.Where(lVar => lVar.LineIndex > varEnEno.Last().LineIndex))
                        {
                            v.LineIndex--;
                        }
                        // This loop runs after the first, yet it still tests the index each
                        // variable holds now. A variable can drop below the earlier index after
                        // the first shift and so miss this one, for example EN at 2, ENO at 3 and
                        // a variable at 4 ends at 3.
                        foreach (LocalVariable v in pou.Header.Where(lVar => lVar.LineIndex > varEnEno.First().LineIndex))
                        {
                            v.LineIndex--;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Import Ladder or FBD body
        /// </summary>
        /// <param name="pou">POU to import</param>
        /// <param name="importPou">True if we import the POU</param>
        /// <param name="skipBody">True to skip body content</param>
        /// <returns>True if success</returns>
        private bool ImportLdFbdBody(LdFbdPou pou, out bool importPou, bool skipBody)
        {
            importPou = true;
            pou.Body.LinePosition = this.GetCurrentLineIndex();

            // Comment: '//version::DTime::sUser::oFile::summary'
            this.SetProgressLoggerSubName(Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000415));   // Comment
            bool result = this.GetComment(pou.Body.Comment, false, null);

            // Ladder, FBD body
            this.SetProgressLoggerSubName(Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000416));   // Variable declaration
            if (result)
            {
                LdFbdBodyImport ldFbdBodyImport = new LdFbdBodyImport();
                result = ldFbdBodyImport.Import(pou.Body, out importPou, skipBody);
            }

            return result;
        }

        /// <summary>
        /// Import SFC body
        /// </summary>
        /// <param name="pou">POU to import</param>
        /// <param name="importPou">True if we import the POU</param>
        /// <param name="skipBody">True to skip body content</param>
        /// <returns>True if success</returns>
        private bool ImportSfcBody(SfcPou pou, out bool importPou, bool skipBody)
        {
            bool result = true;
            // This starts false so that a POU is dropped, not imported, when the opened project
            // has no SFC support. Only a warning is logged in that case and result stays true.
            importPou = false;
            pou.Body.LinePosition = this.GetCurrentLineIndex();

            if (ImportCommon.OpenedProjectSfcSupport)
            {
                // Comment: '//version::DTime::sUser::oFile::summary'
                this.SetProgressLoggerSubName(Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000415));   // Comment
                result = this.GetComment(pou.Body.Comment, false, null);

                // Variable: 'SFC'
                this.SetProgressLoggerSubName(Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000416));   // Variable declaration
                if (result)
                {
                    SfcBodyImport sfcBodyImport = new SfcBodyImport();
                    IList<Body> transitions, actions;
                    result = sfcBodyImport.Import(pou.Body, out transitions, out actions, out importPou, skipBody);
                    if (result)
                    {
                        // Transitions and actions are stored only when the SFC import succeeds.
                        pou.Transitions = transitions;
                        pou.Actions = actions;
                    }
                }
            }
            else
            {
                this.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000216), pou.Name)); // *** in SFC is not supported.
            }

            return result;
        }

        /// <summary>
        /// Import ST body
        /// </summary>
        /// <param name="pou">POU to import</param>
        /// <param name="importPou">True if we import the POU</param>
        /// <param name="skipBody">True to skip body content</param>
        /// <returns>True if success</returns>
        private bool ImportStBody(StPou pou, out bool importPou, bool skipBody)
        {
            importPou = true;
            pou.Body.LinePosition = this.GetCurrentLineIndex();
            bool result;

            // Comment: '//version::DTime::sUser::oFile::summary'
            this.SetProgressLoggerSubName(Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000415));   // Comment
            result = this.GetComment(pou.Body.Comment, false, null);

            // ST body
            this.SetProgressLoggerSubName(Singleton<StringResource>.Instance.GetString(GXW3StringID.INFO_00000416));   // Variable declaration
            if (result)
            {
                StBodyImport stBodyImport = new StBodyImport();
                result = stBodyImport.Import(pou.Body, out importPou, skipBody);
            }

            return result;
        }

        /// <summary>
        /// Import IL and MIL body
        /// </summary>
        /// <param name="pou">POU to import</param>
        /// <param name="importPou">True if we import the POU</param>
        /// <returns>True if success</returns>
        private bool ImportIlMilBody(IlMilPou pou, out bool importPou)
        {
            importPou = true;
            bool result = this.GetComment(pou.Body.Comment, false, null);       // Comment: '//version::DTime::sUser::oFile::summary'
            if (result)
            {
                IlMilBodyImport ilMilBodyImport = new IlMilBodyImport();        // IL, MIL body
                result = ilMilBodyImport.Import(pou.Body, out importPou);
            }

            return result;
        }
    }

    /// <summary>
    /// Support information definitions
    /// </summary>
    internal class SupportInfoDef
    {
        /// <summary>
        /// SI version between 1 to 102
        /// </summary>
        public const int SI_PATTERN_1 = 1;

        /// <summary>
        /// SI version more than 102
        /// </summary>
        public const int SI_PATTERN_3 = 3;

        /// <summary>
        /// Export Spec Document
        /// </summary>
        public const int SI_EXSPEC_DOC = 1;

        /// <summary>
        /// Export Spec for SFC
        /// </summary>
        public const int SI_EXSPEC_SFC = 0x8660;     // 34400
    }
}
