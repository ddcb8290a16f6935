/*
 * Checks the MIL (Mnemonic) sequence of an SFC zoom against the project's function mode. Check
 * first rejects more than one TRANSITION command. It then tests each command's SFC operator type
 * flags against the mode chosen by GetFunctionModeForSFC. Every rule that fails resets the result
 * set, records its errors and stops the check.
 */
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Translator.Mil;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker
{
    using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

    /// <summary>
    /// SFC Zoom checker
    /// </summary>
    internal class SFCZoomChecker
    {
        /// <summary>
        /// Function mode bit flags from the constructor; only GetFunctionModeForSFC reads them,
        /// matching them against the Project.FunctionMode masks.
        /// </summary>
        private uint m_functionMode;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="functionmode"></param>
        internal SFCZoomChecker(uint functionmode)
        {
            this.m_functionMode = functionmode;
        }

        /// <summary>
        /// Check
        /// </summary>
        /// <param name="msIn">input milsequence</param>
        /// <param name="results">check result</param>
        internal void Check(MilSequence msIn, ref ResultSet results)
        {
            // SFC Operator check TRANSITION
            var tranCommands = msIn.Elements.OfType<MilCommand>().Where((e) => { return e.Operator.Operator.Equals(MilOperator.TRANSITION); });

            // Zero or one TRANSITION command passes this rule; with two or more, each one gets its
            // own error at its source location.
            if (1 < tranCommands.Count())
            {
                results.Reset();

                foreach (var tranCommand in tranCommands)
                {
                    results.RecordError(new Result(FbdFrontEndErrorCode.ErrorMultipleTranInTransition, null, true, false, tranCommand.SourceLocation));
                }

                return;
            }

            // Only MilCommand elements are tested; other elements of the sequence are skipped.
            foreach (var ele in msIn.Elements)
            {
                if (ele is MilCommand)
                {
                    MilCommand command = (MilCommand)ele;
                    MilSfcOperatorType sotype = Mnemonic.GetSfcOperatorType(command.Operator);
                    // The mode depends only on the constructor value, so each command in the loop
                    // gets the same result.
                    ulong funcMode = GetFunctionModeForSFC();
                    // An operator passes when its type has the flag for the current mode; a zero
                    // AND result means the flag is missing.
                    if ((Project.FunctionMode.Normal == funcMode) && (0 == (sotype & MilSfcOperatorType.NormalOperation)))
                    {
                        results.Reset();
                        results.RecordError(new Result(LadderFrontEndErrorCode.NomalNotUsedOperator, null, true, false, command.SourceLocation));
                        return;
                    }
                    if ((Project.FunctionMode.SfcTransition == funcMode) && (0 == (sotype & MilSfcOperatorType.ZoomTransition)))
                    {
                        results.Reset();
                        results.RecordError(new Result(LadderFrontEndErrorCode.SfcNotUsedTransition, null, true, false, command.SourceLocation));
                        return;
                    }
                    if ((Project.FunctionMode.SfcAction == funcMode) && (0 == (sotype & MilSfcOperatorType.ZoomAction)))
                    {
                        results.Reset();
                        results.RecordError(new Result(LadderFrontEndErrorCode.SfcNotUsedAction, null, true, false, command.SourceLocation));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Function mode for SFC
        /// </summary>
        /// <returns></returns>
        private uint GetFunctionModeForSFC()
        {
            // Action wins over transition: if m_functionMode holds every bit of both masks,
            // SfcAction is returned. When neither mask is fully present, Normal is returned.
            uint tmpAction = m_functionMode & Project.FunctionMode.SfcAction;

            if (Project.FunctionMode.SfcAction == tmpAction)
            {
                return tmpAction;
            }

            uint tmpTransition = m_functionMode & Project.FunctionMode.SfcTransition;
            if (Project.FunctionMode.SfcTransition == tmpTransition)
            {
                return tmpTransition;
            }

            return Project.FunctionMode.Normal;
        }
    }
}
