/*
 * Parses the SFC part of a text BODY block, line by line, into step, transition, step-action and
 * jump/connect elements, plus separate lists of transition and action bodies. Import reads keyword
 * lines until END_BODY and passes each block to a per-keyword importer. Those importers share the
 * current text in line, the parent SFC name, the continueImport flag and the three result lists.
 * Each block importer starts on its keyword line, reads on through GetNextLine and must finish on
 * its END_ line; otherwise it logs a warning and skips ahead to that line. Code inside a %%BODY
 * section goes to the LD/FBD, ST or IL importer, and any of them can clear continueImport through
 * its out parameter. Once continueImport is false, the main loop ends and the element lists are
 * not handed back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
using StringResource = Mileria.GXW3.Resource.StringTable.Managed.StringTableAccessor;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// SFC import part of BODY element data.
    /// </summary>
    public class SfcBodyImport : ImportCommon
    {
        /// <summary>
        /// Separator of SFC row
        /// </summary>
        protected static readonly char[] SfcSpecSeparator = { ' ' };

        /// <summary>
        /// Separator stacking SFC element specification.
        /// </summary>
        protected static readonly char[] SfcElementSpecSeparators = { ' ', '#', ':' };

        /// <summary>
        /// Separator stacking SFC element of ID#EleNam strings
        /// </summary>
        protected static readonly char[] SfcElementIdNameSeparator = { '#' };

        /// <summary>
        /// Separator of SFC action specification.
        /// </summary>
        protected static readonly char[] SfcActionSpecSeparators = { ' ', ':' };

        /// <summary>
        /// Separator of SFC action association.
        /// </summary>
        protected static readonly char[] SfcActionAssociationSeparators = { ' ', '\t' };

        /// <summary>
        /// Separator of TransitionオブジェクトID and ElementName.
        /// </summary>
        protected static readonly char[] SfcTransitionIdNameSeparators = { ' ', '#' };

        /// <summary>
        /// Separator of Step No. of step data which Transition has.
        /// </summary>
        protected static readonly char[] SfcTransitionConnectionStepDataPartsSeparators = { ' ', '(', ',', ')' };

        /// <summary>
        /// Separator of Jump Connect specification.
        /// </summary>
        protected static readonly char[] SfcConnectSpecSeparator = { ' ' };

        /// <summary>
        /// Separator of Jump Connect Transition part.
        /// </summary>
        protected static readonly char[] SfcConnectTransitionPartSeparators = { ' ', '#', '\t' };

        /// <summary>
        /// Continue/Stop Flag
        /// </summary>
        private bool continueImport = true;

        /// <summary>
        /// SFC name of the parent object (=SFC)
        /// </summary>
        private string parentName = "*";

        /// <summary>
        /// Modified version of ImportLine string
        /// </summary>
        private string line;

        /// <summary>
        /// Imported elements list 
        /// </summary>
        private IList<SfcElement> importElements = new List<SfcElement>();

        /// <summary>
        /// Transition imported bodies list 
        /// </summary>
        private IList<Body> importTransitions = new List<Body>();

        /// <summary>
        /// Action Imported bodies list 
        /// </summary>
        private IList<Body> importActions = new List<Body>();

        #region Useful methods
        /// <summary>
        /// Importer of SFC SFC part of BODY element.
        /// </summary>
        /// <param name="sfcBody">Non-normalized SFC body data which is imported</param>
        /// <param name="transitions">Normalized SFC Transition body data</param>
        /// <param name="actions">Normalized SFC Action body data</param>
        /// <param name="canImportBody">Should a continue to import the other BODY elements?</param>
        /// <param name="skipBody">Skip the body and do not parse it further</param>
        /// <returns>Result of import. (If an error occurs, false will be returned.)</returns>
        public bool Import(Body sfcBody, out IList<Body> transitions, out IList<Body> actions,
            out bool canImportBody, Boolean skipBody)
        {
            // Reset environment to not conflict with types in ST/LD/FBD language part
            SetProgressLoggerSubType(ProjectElementType.Body);

            // canImportBody tells the caller whether later BODY elements may still be imported; it
            // is set from continueImport just before returning.
            canImportBody = true;
            bool result = true;
            // transitions and actions stay null when a read fails or continueImport is cleared, so
            // callers must check the return value and canImportBody before using them.
            transitions = null;
            actions = null;

            // With skipBody set, nothing is parsed and lines are passed over up to END_PROGRAM;
            // continueImport stays true, so the still-empty lists are handed back below.
            if (skipBody)
            {
                result = SkipToLine("END_PROGRAM", out this.line, false, false);
                // After END_PROGRAM is reached, the index is stepped back one and line is reloaded
                // from the current position; the END_BODY check after the loop then runs on that
                // reloaded text.
                DecreaseLineIndex();
                this.line = GetCurrentLine();
            }
            else
            {
                // The condition is evaluated left to right. It stops on an earlier failure or a
                // cleared continueImport before reading anything, stores a failed read into
                // result, and ends normally on END_BODY. The logger sub type is reset on each pass
                // because the transition and action branches switch it to Transition or Action.
                while (result && continueImport && (result = GetNextLine(out this.line, true)) && this.line != "END_BODY")
                {
                    // Force reset to NONE to not conflict with types in ST/LD/FBD language part
                    SetProgressLoggerSubType(ProjectElementType.Body);

                    // The keyword is the text before the first space, so 'STEP 3#S3' gives STEP; a
                    // line with no space, such as END_SFC, is used whole.
                    string trimedLine = line.IndexOf(" ") > -1 ? line.Substring(0, line.IndexOf(" ")) : line;
                    switch (trimedLine)
                    {
                        case "SFC":
                            // The second space-separated token becomes the parent name that every
                            // later element receives, so 'SFC Main' sets parentName to Main.
                            // Without that token an error is logged and continueImport is cleared,
                            // which ends the loop.
                            string[] sfcSpec = this.line.Split(SfcBodyImport.SfcSpecSeparator,
                                StringSplitOptions.RemoveEmptyEntries);
                            if (2 <= sfcSpec.Count())
                            {
                                parentName = sfcSpec[1];
                            }
                            else
                            {
                                SetProcessStatus(LogType.Error,
                                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000311));
                                this.continueImport = false;
                            }
                            break;

                        // All six step keywords share one importer, which maps the keyword to a
                        // StepType itself.
                        case "INITIAL_STEP":
                        case "FINAL_STEP":
                        case "STEP":
                        case "SUPER_STEP":
                        case "ENTRY_STEP":
                        case "EXIT_STEP":
                            result = ImportStep();
                            break;

                        case "TRANSITION":
                            result = ImportTransition();
                            break;

                        case "ACTION":
                            // The line is split on space and colon, so 'ACTION A1:' yields A1 as
                            // the name. An ACTION block without a name is logged as an error and
                            // skipped to END_ACTION, and the import goes on.
                            string[] actionNameSpec = this.line.Split(SfcBodyImport.SfcActionSpecSeparators,
                                StringSplitOptions.RemoveEmptyEntries);
                            if (2 <= actionNameSpec.Count())
                            {
                                result = ImportAction(actionNameSpec[1]);
                            }
                            else
                            {
                                SetProcessStatus(LogType.Error,
                                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000312));
                                result = SkipToLine("END_ACTION", out this.line, false, false);
                            }
                            break;

                        case "CONNECT":
                            result = ImportConnect();
                            break;

                        // END_SFC is accepted and ignored; the loop keeps reading until END_BODY.
                        case "END_SFC":
                            break;

                        default:
                            // An unknown keyword only raises a warning; the line is dropped and
                            // the next one is read.
                            SetProcessStatus(LogType.Warning,
                                StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000200));
                            break;
                    }
                }
            }

            // Results are handed back only after a successful read. sfcBody must be an SfcBody
            // instance, because the element list is assigned through an 'as' cast.
            if (result)
            {
                if (continueImport)
                {
                    (sfcBody as SfcBody).Elements = this.importElements;
                    transitions = this.importTransitions;
                    actions = this.importActions;
                }

                // This is reached when reading stopped before END_BODY, for example after
                // continueImport was cleared or on the skip path. The rest of the body is skipped
                // so the caller resumes after END_BODY. The warning is only added while import
                // would otherwise continue.
                if (this.line != "END_BODY")
                {
                    if (continueImport)
                    {
                        SetProcessStatus(LogType.Warning,
                            StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000200));
                    }
                    result = SkipToLine("END_BODY", out this.line, false, false);
                }
            }
            canImportBody = continueImport;

            return result;
        }

        /// <summary>
        /// Importer of Step.
        /// </summary>
        /// <returns>Result of import. (If an error occurs, false will be returned.)</returns>
        private bool ImportStep()
        {
            // Builds one SfcStep from a header such as 'STEP 3#S3', then reads its optional
            // comment block and action lines, and expects to finish with line on END_STEP.
            bool result = true;

            SfcStep sfcStep = new SfcStep();
            // LinePosition records the header's line index, and ParentName records the current SFC
            // name.
            sfcStep.LinePosition = GetCurrentLineIndex();
            sfcStep.ParentName = this.parentName;

            // Splitting on space, '#' and ':' turns 'STEP 3#S3' into STEP, 3 and S3.
            string[] stepDataParts = this.line.Split(SfcBodyImport.SfcElementSpecSeparators,
                StringSplitOptions.RemoveEmptyEntries);

            // A keyword that matches no case leaves Type at its default. Import only sends the six
            // listed keywords here.
            switch (stepDataParts[0].Trim())
            {
                case "INITIAL_STEP":
                    sfcStep.Type = StepType.InitialStep;
                    break;
                case "STEP":
                    sfcStep.Type = StepType.NormalStep;
                    break;
                case "FINAL_STEP":
                    sfcStep.Type = StepType.EndStep;
                    break;
                case "SUPER_STEP":
                    sfcStep.Type = StepType.MacroStep;
                    break;
                case "ENTRY_STEP":
                    sfcStep.Type = StepType.EntryStep;
                    break;
                case "EXIT_STEP":
                    sfcStep.Type = StepType.ExitStep;
                    break;
                default:
                    break;
            }

            // Removes every token equal to the leading keyword, so that the id sits at index 0 and
            // the name at index 1 for GetCheckId and GetCheckName.
            stepDataParts = stepDataParts.Where(item => item != stepDataParts.First()).ToArray<string>();

            // A missing or non-numeric id logs an error and clears continueImport, so the step is
            // not added and the main loop stops.
            this.continueImport = GetCheckId<SfcStep>(stepDataParts, sfcStep);

            if (continueImport)
            {
                string defaultStepName;
                // FINAL_STEP gets a fixed default name text, and every other step gets one
                // formatted with its id, such as 3. This text is passed as the message that
                // GetCheckName logs when the name token is missing.
                if (sfcStep.Type == StepType.EndStep)
                {
                    defaultStepName = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000100);
                }
                else
                {
                    defaultStepName = string.Format(
                        StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000101),
                        sfcStep.Id);
                }

                GetCheckName<SfcStep>(stepDataParts, sfcStep, false, null, defaultStepName);
                // The step is added before its comment and actions are read, so it comes before
                // its SfcAction entries in importElements.
                this.importElements.Add(sfcStep);

                result = GetNextLine(out this.line, true);
            }

            if (result && continueImport)
            {
                // Check input comment
                if (line == "(* COMMENT")
                {
                    // A '(* COMMENT' line opens a comment block. After the block, the next line is
                    // read so that the action check below sees the line after '*)'.
                    result = ImportStepComment(sfcStep);
                    if (result)
                    {
                        result = GetNextLine(out this.line, true);
                    }
                }

                // Check input action
                if (result)
                {
                    // A step-action line starts with a lone '%' token followed by a name, such as
                    // '% A1', so the line must hold more than one token.
                    stepDataParts = line.Split(SfcBodyImport.SfcElementSpecSeparators,
                        StringSplitOptions.RemoveEmptyEntries);

                    if (1 < stepDataParts.Count() && stepDataParts[0].Trim() == "%")
                    {
                        result = ImportStepAction(sfcStep);
                        // ImportStepAction stops on the first line that does not start with '%',
                        // so line is reloaded from the current position before the END_STEP check.
                        this.line = GetCurrentLine();
                    }
                }
            }

            // Any unexpected line before END_STEP is warned about, and everything up to END_STEP
            // is skipped so the main loop stays aligned on the next block.
            if (result && this.line != "END_STEP")
            {
                SetProcessStatus(LogType.Warning,
                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000200));
                result = SkipToLine("END_STEP", out this.line, false, false);
            }

            return result;
        }

        /// <summary>
        /// Import of Step Comment.
        /// </summary>
        /// <param name="sfcStep">SFCStep object</param>
        /// <returns>Result of import. (If an error occurs, false will be returned.)</returns>
        private bool ImportStepComment(SfcStep sfcStep)
        {
            // Reads lines until '*)'. Each line starting with '%' goes into the step's Comment
            // list with its first two characters removed, so '% Start pump' becomes 'Start pump';
            // any other line only raises a warning. Running out of input returns false.
            bool result = true;

            while (result && (result = GetNextLine(out this.line, true)) && this.line != "*)")
            {
                if (line.StartsWith("%"))
                {
                    // Math.Min covers a bare '%' line, which becomes an empty comment instead of
                    // throwing.
                    this.line = this.line.Remove(0, Math.Min(this.line.Length, 2));
                    sfcStep.Comment.Add(this.line);
                }
                else
                {
                    SetProcessStatus(LogType.Warning,
                        StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000200));
                }
            }

            return result;
        }

        /// <summary>
        /// Import of Step Action.
        /// </summary>
        /// <param name="sfcStep">SFCStep object</param>
        /// <returns>Result of import. (If an error occurs, false will be returned.)</returns>
        private bool ImportStepAction(SfcStep sfcStep)
        {
            // Entered with line on the first '%' line, and loops while the next line also starts
            // with '%'. Each such line adds one SfcAction that refers to the step through
            // RefLocalId. On exit, line holds the first line without '%', or the read failed and
            // false is returned.
            bool result = true;

            bool actionExists;
            do
            {
                SfcAction sfcAction = new SfcAction();
                sfcAction.ParentName = this.parentName;
                
                // The line is split on space and tab, and the leading '%' token is skipped, so '%
                // A1' gives A1 as the name; tokens after the name are not read.
                string[] stepDataParts = this.line.Split(SfcBodyImport.SfcActionAssociationSeparators,
                    StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray<string>();

                // A line holding only '%' adds nothing and logs a warning carrying the step id.
                if (stepDataParts.Count() == 0)
                {
                    SetProcessStatus(LogType.Warning,
                        string.Format(
                        StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000205),
                        sfcStep.Id), LineIndex, sfcStep.Id);
                }
                else
                {
                    sfcAction.Name = stepDataParts[0].Trim();

                    // A name that starts with '%' is an IEC address and is converted to a MELSEC
                    // device name for the current CpuType. If conversion fails, a warning is
                    // logged and the original text is kept.
                    if (sfcAction.Name.StartsWith("%"))
                    {
                        // Convert the IEC address to Melsec address.
                        bool convertResult;
                        string converted = DeviceConverter.ConvertIecToMelsec(sfcAction.Name, CpuType, out convertResult);
                        if (convertResult)
                        {
                            sfcAction.Name = converted;
                        }
                        else
                        {
                            SetProcessStatus(LogType.Warning,
                                string.Format(
                                StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000214),
                                sfcAction.Name), LineIndex, sfcStep.Id);
                        }
                    }

                    sfcAction.RefLocalId = sfcStep.Id;

                    this.importElements.Add(sfcAction);
                }

                // A failed read leaves the loop through break with result false; otherwise a
                // further '%' line repeats the loop.
                if (result = GetNextLine(out this.line, true))//!EOF
                {
                    actionExists = this.line.StartsWith("%");
                }
                else
                {
                    break;
                }
            } while (actionExists);

            return result;
        }

        /// <summary>
        /// Importer of Transition.
        /// </summary>
        /// <returns>Result of import. (If an error occurs, false will be returned.)</returns>
        private bool ImportTransition()
        {
            // Parses a header such as 'TRANSITION 5#T1 FROM (3#S3) TO (4#S4)' and an optional
            // '%%BODY <language>' section, and expects to finish on END_TRANSITION.
            bool result = true;

            SfcTransition sfcTransition = new SfcTransition();
            sfcTransition.LinePosition = GetCurrentLineIndex();
            sfcTransition.ParentName = this.parentName;

            // Splitting on the keyword strings gives ' 5#T1 ', ' (3#S3) ' and ' (4#S4)'. The first
            // part holds the id and name; the second part always feeds FromConnections and the
            // third feeds ToConnections.
            string[] stepDataParts = this.line.Split(new string[] { "TRANSITION",
                                     "FROM", "TO" }, StringSplitOptions.RemoveEmptyEntries);

            if (0 < stepDataParts.Count())
            {
                string[] transitionNameSpec = stepDataParts[0].Split(SfcBodyImport.SfcTransitionIdNameSeparators,
                    StringSplitOptions.RemoveEmptyEntries);

                // The transition is added only when its id parses and its connections are read
                // without clearing continueImport.
                this.continueImport = GetCheckId<SfcTransition>(transitionNameSpec, sfcTransition);
                if (continueImport)
                {
                    GetCheckName<SfcTransition>(transitionNameSpec, sfcTransition);

                    if (1 < stepDataParts.Count())
                    {
                        result = ImportTransitionConnections(sfcTransition, stepDataParts[1], false);

                        if (result && this.continueImport && 2 < stepDataParts.Count())
                        {
                            result = ImportTransitionConnections(sfcTransition, stepDataParts[2], true);
                        }
                    }
                }
            }
            if (result && continueImport)
            {
                this.importElements.Add(sfcTransition);
                result = GetNextLine(out this.line, true);
            }

            if (result && continueImport)
            {
                stepDataParts = this.line.Split(SfcBodyImport.SfcElementSpecSeparators,
                    StringSplitOptions.RemoveEmptyEntries);

                // A line such as '%%BODY ST' selects the language of the condition body. The
                // logger sub type and name are switched so that messages from the nested importer
                // name this transition.
                if (1 < stepDataParts.Count() && stepDataParts[0] == "%%BODY")
                {
                    SetProgressLoggerSubType(ProjectElementType.Transition);
                    SetProgressLoggerSubName(sfcTransition.Name);

                    // The body is stored in importTransitions under the transition's name.
                    result = ImportActionTransitionBody(stepDataParts[1], sfcTransition.Name, false);

                    if (result && continueImport)
                    {
                        result = GetNextLine(out this.line, true);
                    }
                }
            }

            // Anything else before END_TRANSITION raises a warning and is skipped, so the main
            // loop resumes at the next block.
            if (result && this.line != "END_TRANSITION")
            {
                SetProcessStatus(LogType.Warning,
                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000200));
                result = SkipToLine("END_TRANSITION", out this.line, false, false);
            }

            return result;
        }

        /// <summary>
        /// Importer of Transition Steps.
        /// </summary>
        /// <param name="stepData">Text data of Transition Steps.</param>
        /// <param name="sfcTransition">Imported data of Transition.</param>
        /// <returns>Result of import. (If an error occurs, false will be returned.)</returns>
        private bool ImportTransitionConnections(SfcTransition sfcTransition, string stepData, bool dstConnections)
        {
            // Failure is reported only through continueImport, and the loop stops at the first bad
            // id; result itself stays true.
            bool result = true;

            string errorMessagePart = string.Format(
                StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000323),
                sfcTransition.Id);

            // '(3#S3,4#S4)' splits on space, brackets and commas into '3#S3' and '4#S4', and each
            // of these is then split on '#' into an id and a name.
            string[] stepParts = stepData.Split(SfcBodyImport.SfcTransitionConnectionStepDataPartsSeparators,
                 StringSplitOptions.RemoveEmptyEntries);

            for (int idx = 0; continueImport && idx < stepParts.Count(); idx++)
            {
                string[] stepNameSpec = stepParts[idx].Split(SfcBodyImport.SfcElementIdNameSeparator,
                    StringSplitOptions.RemoveEmptyEntries);

                ConnectionData connection = new ConnectionData();
                connection.LinePosition = GetCurrentLineIndex();

                // A bad step id logs an error whose message names the transition id, and it clears
                // continueImport. The name is read silently, so a step given only as an id is kept
                // without a name.
                continueImport = GetCheckId<ConnectionData>(stepNameSpec, connection, false, null, errorMessagePart);
                if (continueImport)
                {
                    GetCheckName<ConnectionData>(stepNameSpec, connection, true);

                    // dstConnections selects the list: true adds the step to the TO side and false
                    // to the FROM side.
                    if (dstConnections)
                    {
                        sfcTransition.ToConnections.Add(connection);
                    }
                    else
                    {
                        sfcTransition.FromConnections.Add(connection);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Importer of Action.
        /// </summary>
        /// <param name="name">Action name</param>
        /// <returns>Result of import. (If an error occurs, false will be returned.)</returns>
        private bool ImportAction(string name)
        {
            // Every SfcAction already added from step-action lines with the same name gets this
            // ACTION block's line index, so only entries that come before the block are updated.
            this.importElements.OfType<SfcAction>()
                .Where(act => act.Name == name)
                .ToList()
                .ForEach(act =>
            {
                act.LinePosition = GetCurrentLineIndex();
            }
            );

            // The line after the header must be '%%BODY <language>'; otherwise a warning naming
            // the action is logged and the block is skipped.
            bool result = GetNextLine(out this.line, true);

            if (result)
            {
                string[] bodyPart = this.line.Split(SfcBodyImport.SfcElementSpecSeparators,
                    StringSplitOptions.RemoveEmptyEntries);

                if (1 < bodyPart.Count() && bodyPart[0] == "%%BODY")
                {
                    SetProgressLoggerSubType(ProjectElementType.Action);
                    SetProgressLoggerSubName(name);

                    // The body is stored in importActions under the action name.
                    result = ImportActionTransitionBody(bodyPart[1], name, true);

                    if (result && continueImport)
                    {
                        result = GetNextLine(out this.line, true);
                    }
                }
                else
                {
                    SetProcessStatus(LogType.Warning,
                         string.Format(StringResource.Instance.GetString(
                         Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000207), name));

                    result = SkipToLine("END_ACTION", out this.line, false, false);
                }
            }

            if (result && this.line != "END_ACTION")
            {
                SetProcessStatus(LogType.Warning,
                          StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000200));
                result = SkipToLine("END_ACTION", out this.line, false, false);
            }

            return result;
        }

        /// <summary>
        /// Importer of Action and Transition language data.
        /// </summary>
        /// <param name="language">Language specification</param>
        /// <param name="name">Action/Transition name</param>
        /// <param name="isAction">Is the data of Action or Transition</param>
        /// <returns>Result of import. (If an error occurs, false will be returned.)</returns>
        private bool ImportActionTransitionBody(string language, string name, bool isAction)
        {
            bool result = true;

            // LD and FBD share one importer, and so do IL and MELSEC_IL. Any other language only
            // raises a warning, returns true and stores no body, so the caller reads on toward its
            // END_ line.
            switch (language)
            {
                case "LD":
                case "FBD":
                    // isAction picks the list the body is added to: importActions for an ACTION
                    // block, importTransitions for a transition.
                    result = ImportLdFbdActionTransitionBody(name, isAction ? importActions : importTransitions);
                    break;
                case "ST":
                    result = ImportStActionTransitionBody(name, isAction ? importActions : importTransitions);
                    break;
                case "IL":
                case "MELSEC_IL":
                    result = ImportIlMilActionTransitionBody(name, isAction ? importActions : importTransitions);
                    break;
                default:
                    SetProcessStatus(LogType.Warning,
                        StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000200));
                    break;
            }

            return result;
        }

        /// <summary>
        /// Importer of Action and Transition LD/FBD language data.
        /// </summary>
        /// <param name="name">Action/Transition name</param>
        /// <param name="bodyList">Exported body list object</param>
        /// <returns>Result of import. (If an error occurs, false will be returned.)</returns>
        private bool ImportLdFbdActionTransitionBody(string name, IList<Body> bodyList)
        {
            // GetComment fills the body's comment first. The nested importer then receives the
            // body and sets continueImport through its out parameter, so a failure there also
            // stops this SFC import.
            Body body = new LdFbdBody();

            bool result = GetComment(body.Comment, false, null);

            if (result && continueImport)
            {
                body.Name = name;
                // Both LD and FBD bodies are marked PouLanguage.LD.
                body.Language = PouLanguage.LD;

                LdFbdBodyImport bodyImport = new LdFbdBodyImport();
                result = bodyImport.Import(body, out continueImport, false);
                if (result && continueImport)
                {
                    // The body joins the list only when both the read and the nested import
                    // succeed.
                    bodyList.Add(body);
                }
            }

            return result;
        }

        /// <summary>
        /// Importer of Action and Transition ST language data.
        /// </summary>
        /// <param name="name">Action/Transition name</param>
        /// <param name="bodyList">Exported body list object</param>
        /// <returns>Result of import. (If an error occurs, false will be returned.)</returns>
        private bool ImportStActionTransitionBody(string name, IList<Body> bodyList)
        {
            // Follows the same sequence as the LD/FBD case, with an StBody and language ST;
            // continueImport is shared with the nested importer.
            Body body = new StBody();

            bool result = GetComment(body.Comment, false, null);

            if (result && continueImport)
            {
                body.Name = name;
                body.Language = PouLanguage.ST;

                StBodyImport bodyImport = new StBodyImport();
                result = bodyImport.Import(body, out continueImport, false);
            }

            if (result && continueImport)
            {
                bodyList.Add(body);
            }

            return result;
        }

        /// <summary>
        /// Importer of IL/MIL language data.
        /// </summary>
        /// <param name="name">Action/Transition name</param>
        /// <param name="bodyList">Exported body list object</param>
        /// <returns>Result of import. (If an error occurs, false will be returned.)</returns>
        private bool ImportIlMilActionTransitionBody(string name, IList<Body> bodyList)
        {
            // Follows the same sequence for IL and MELSEC_IL text, marked PouLanguage.IL; this
            // nested importer takes no skip argument.
            Body body = new IlMilBody();

            bool result = GetComment(body.Comment, false, null);

            if (result && continueImport)
            {
                body.Name = name;
                body.Language = PouLanguage.IL;

                IlMilBodyImport bodyImport = new IlMilBodyImport();

                result = bodyImport.Import(body, out continueImport);
            }

            if (result && continueImport)
            {
                bodyList.Add(body);
            }

            return result;
        }

        /// <summary>
        /// Importer of Connect.
        /// </summary>
        /// <returns>Result of import. (If an error occurs, false will be returned.)</returns>
        private bool ImportConnect()
        {
            // Parses a jump header such as 'CONNECT 7#J1 FROM (3#S3,4#S4)'. Split on spaces, it
            // must give four tokens: keyword, id#name, direction and step list. One SfcConnect is
            // added for each listed step, and for a FROM jump the following line names the
            // transition shared by all of them.
            bool result = true;

            SfcConnect sfcConnect = new SfcConnect();
            sfcConnect.LinePosition = GetCurrentLineIndex();
            sfcConnect.ParentName = this.parentName;

            string[] stepDataParts = this.line.Split(SfcBodyImport.SfcConnectSpecSeparator,
                StringSplitOptions.RemoveEmptyEntries);

            // Fewer than four tokens log an error and clear continueImport. Nothing more is
            // parsed, the header is skipped to END_CONNECT, and the main loop then stops.
            this.continueImport = CheckRequiredAttributes<SfcConnect>(stepDataParts, sfcConnect, 4,
                StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000318));

            if (result && continueImport)
            {
                string[] objName = stepDataParts[1].Split(SfcBodyImport.SfcElementIdNameSeparator,
                    StringSplitOptions.RemoveEmptyEntries);

                // An object id of '*000' marks the element invalid and logs an error. Unlike a bad
                // id, it does not stop the import, so the direction and steps are still read.
                if (0 < objName.Count() && objName[0] == "*000")
                {
                    SetProcessStatus(LogType.Error,
                        StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000317));

                    sfcConnect.IsValid = false;
                }
                else
                {
                    // IsValid is set true even when GetCheckId fails; in that case continueImport
                    // is false and nothing further is added.
                    continueImport = GetCheckId<SfcConnect>(objName, sfcConnect);

                    sfcConnect.IsValid = true;
                    if (result && continueImport)
                    {
                        GetCheckName<SfcConnect>(objName, sfcConnect);
                    }
                }

                if (result && continueImport)
                {
                    // TO makes a jump label and FROM makes a jump. Any other word logs an error
                    // with the id and stops the import.
                    switch (stepDataParts[2])
                    {
                        case "TO":
                            sfcConnect.Type = ConnectType.JumpLabel;
                            break;
                        case "FROM":
                            sfcConnect.Type = ConnectType.Jump;
                            break;
                        default:
                            SetProcessStatus(LogType.Error,
                                string.Format(
                                StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000316),
                                sfcConnect.Id));
                            this.continueImport = false;
                            break;
                    }
                }

                if (result && continueImport)
                {
                    // Only the fourth token is used as the step list, split like transition steps
                    // into id#name entries.
                    string[] stepParts = stepDataParts[3].Split(SfcBodyImport.SfcTransitionConnectionStepDataPartsSeparators,
                    StringSplitOptions.RemoveEmptyEntries);

                    bool isFirst = true;
                    int transitionId = 0;
                    string transitionName = string.Empty;

                    foreach (string stepPart in stepParts)
                    {
                        if (!isFirst)
                        {
                            // Each step after the first works on a clone. The lambdas below
                            // capture the variable, not the object, so after reassignment they
                            // write to the clone and the element already added keeps its own
                            // values.
                            sfcConnect = sfcConnect.Clone();
                        }

                        string[] stepNameSpec = stepPart.Split(SfcBodyImport.SfcElementIdNameSeparator,
                        StringSplitOptions.RemoveEmptyEntries);

                        string errorMessagePart = string.Format(
                            StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000325),
                            sfcConnect.Id);

                        // The step's id and name go to StepId and StepName rather than to Id and
                        // Name, through the actions passed in.
                        continueImport = GetCheckId<SfcConnect>(stepNameSpec, sfcConnect, false, (v) => { sfcConnect.StepId = v; }, errorMessagePart);

                        if (result && continueImport)
                        {
                            GetCheckName<SfcConnect>(stepNameSpec, sfcConnect, true, (v) => { sfcConnect.StepName = v; });

                            if (sfcConnect.Type == ConnectType.Jump)
                            {
                                if (isFirst)
                                {
                                    // For a jump, the transition is read once, from the line after
                                    // the header (for example '5#T1'), into TranId and TranName.
                                    // Later steps copy the saved pair.
                                    result = GetNextLine(out this.line, true);
                                    isFirst = false;
                                    if (result)
                                    {
                                        string[] tranNameSpec = line.Split(SfcBodyImport.SfcConnectTransitionPartSeparators,
                                        StringSplitOptions.RemoveEmptyEntries);

                                        errorMessagePart = string.Format(
                                            StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000326),
                                            sfcConnect.Id);
                                        continueImport = GetCheckId<SfcConnect>(tranNameSpec, sfcConnect, false, (v) => { sfcConnect.TranId = v; }, errorMessagePart);
                                        if (continueImport)
                                        {
                                            GetCheckName<SfcConnect>(tranNameSpec, sfcConnect, true, (v) => { sfcConnect.TranName = v; });
                                            transitionId = sfcConnect.TranId;
                                            transitionName = sfcConnect.TranName;
                                        }
                                    }
                                }
                                else
                                {
                                    sfcConnect.TranId = transitionId;
                                    sfcConnect.TranName = transitionName;
                                }
                            }
                        }
                        // A failed read or a bad id ends the loop before the current element is
                        // added.
                        if (!result || !continueImport)
                        {
                            break;
                        }

                        // isFirst is also cleared here, so label connects, which never enter the
                        // jump branch, still clone for every step after the first.
                        this.importElements.Add(sfcConnect);
                        isFirst = false;
                    }
                }

                if (result)
                {
                    // Moves on to the line that should be END_CONNECT.
                    result = GetNextLine(out this.line, true);
                }
            }

            if (result && this.line != "END_CONNECT")
            {
                SetProcessStatus(LogType.Warning,
                  StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000200));
                result = SkipToLine("END_CONNECT", out this.line, false, false);
            }

            return result;
        }

        /// <summary>
        /// Check of number of objects needed for a line definition.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="objectPart">Objects array of a line definition</param>
        /// <param name="element">SfcElement object</param>
        /// <param name="attrCount">Attribute count which should be in the line of SFC element</param>
        /// <param name="msg">Error message</param>
        /// <returns>Result of importing</returns>
        private bool CheckRequiredAttributes<T>(string[] objectPart, T element, int attrCount, string msg = null)
            where T : SfcElement
        {
            // Only the token count is checked. For example, 'CONNECT 7#J1 FROM' has three tokens
            // and fails a check for four, which logs msg or a default error.
            if (objectPart.Count() < attrCount)
            {
                if (msg == null)
                {
                    msg = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000315);
                }
                SetProcessStatus(LogType.Error, msg);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Get and check an object in the line of a Step(=ObjName).
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="objectPart">Objects array of a line definition</param>
        /// <param name="element">SfcElement object</param>
        /// <param name="silent">If true, silentry disabled</param>
        /// <param name="idAction">Action parameter for unioning data</param>
        /// <param name="msg">User defined error message</param>
        /// <returns>Result of importing</returns>
        private bool GetCheckId<T>(string[] objectPart, T element, bool silent = false, Action<int> idAction = null, string msg = null)
            where T : SfcElement
        {
            int id;

            // The first token must parse as an int, so '3' gives 3, while 'S3' or an empty array
            // fails. With silent set, the failure is still returned but not logged.
            if (objectPart.Count() < 1 || !int.TryParse(objectPart[0], out id))
            {
                if (!silent)
                {
                    if (msg == null)
                    {
                        // Without a caller message, the logged error is chosen by element type:
                        // step, transition, connect, or any other type.
                        if (typeof(T) == typeof(SfcStep))
                        {
                            msg = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000319);
                        }
                        else if (typeof(T) == typeof(SfcTransition))
                        {
                            msg = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000320);
                        }
                        else if (typeof(T) == typeof(SfcConnect))
                        {
                            msg = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000321);
                        }
                        else
                        {
                            msg = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000322);
                        }
                    }
                    SetProcessStatus(LogType.Error, msg);
                }
                return false;
            }

            // Without idAction the value goes into element.Id; callers pass an action to store it
            // elsewhere, such as in StepId or TranId.
            if (idAction == null)
            {
                idAction = (v) => { element.Id = v; };
            }
            idAction(id);
            return true;
        }

        /// <summary>
        /// Get and check an object in the line of a SfcElement (ID#ObjName).
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="objectPart">Objects array of a line definition</param>
        /// <param name="element">SfcElement object</param>
        /// <param name="silent">If true, silentry disabled</param>
        /// <param name="nameAction">Action parameter for unioning data</param>
        /// <param name="msg">User defined error message</param>
        /// <returns>Result of importing</returns>
        private bool GetCheckName<T>(string[] objectPart, T element, bool silent = false, Action<string> nameAction = null, string msg = null)
            where T : SfcElement
        {
            // The name is the second token. It is trimmed, stripped of control characters and has
            // its IEC addresses converted to MELSEC form before it is stored; any further tokens
            // are ignored.
            if (1 < objectPart.Count())
            {
                if (nameAction == null)
                {
                    nameAction = (v) => { element.Name = v; };
                }

                string temp = objectPart[1].Trim();
                ImportCommon.RemoveControlChar(ref temp, false, false, false);
                ConvertIECAddressesToMELSEC(ref temp);
                nameAction(temp);
            }
            else
            {
                // A missing name is not treated as an error. Unless silent is set, a message is
                // logged with LogType.NONE and the element id, and false is returned, which the
                // callers here ignore, leaving Name unchanged.
                if (!silent)
                {
                    if (msg == null)
                    {
                        if (typeof(T) == typeof(SfcStep))
                        {
                            msg = string.Format(
                           StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000101),
                           element.Id);
                        }
                        else if (typeof(T) == typeof(SfcTransition))
                        {
                            msg = string.Format(
                            StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000102),
                            element.Id);
                        }
                        else if (typeof(T) == typeof(SfcConnect))
                        {
                            msg = string.Format(
                            StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000103),
                            element.Id);
                        }
                        else
                        {
                            msg = string.Format(
                            StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000104),
                            element.Id);
                        }
                    }
                    SetProcessStatus(LogType.NONE, msg, -1, element.Id);
                }
                return false;
            }

            return true;
        }
        #endregion
    }
}
