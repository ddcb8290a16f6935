// Written from its callers: the per-cell steps of FB generation (LadderModeler.14.cs CheckTargetBlockBeforeGenerateFB and ReplaceBlockByFBLocalLabel).
using System.Collections.Generic;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    internal partial class LadderModeler
    {
        /// <summary>
        /// Collects the operands of one cell into variableList before FB generation. A command
        /// cell goes through CheckCommandCellBeforeGenerateFB; a contact/coil or a variable cell
        /// records its operand with argType (the type of the argument or circuit it stands in).
        /// Constant devices are left out. Returns false once the list holds more entries than
        /// CopyLimitForGenerateFB, true otherwise.
        /// </summary>
        private bool CheckCellBeforeGenerateFB(Cell cell, ref HashSet<System.Tuple<Variable, int, int>> variableList, ref List<string> outRangeCommandList, VariableType argType)
        {
            if (cell is CommandCell)
            {
                return this.CheckCommandCellBeforeGenerateFB((CommandCell)cell, ref variableList, ref outRangeCommandList);
            }

            List<Variable> operands = new List<Variable>();
            if (cell is ElementCell)
            {
                foreach (CircuitElementArg arg in ((ElementCell)cell).Element.Args)
                {
                    CircuitElementVariableArg variableArg = arg as CircuitElementVariableArg;
                    if (variableArg != null && variableArg.Variable != null)
                    {
                        operands.Add(variableArg.Variable);
                    }
                }
            }
            else if (cell is VariableCell && ((VariableCell)cell).Variable != null)
            {
                operands.Add(((VariableCell)cell).Variable);
            }

            foreach (Variable operand in operands)
            {
                if (this.IsConstOperandForGenerateFB(operand))
                {
                    continue;
                }
                int dataType = m_platformAdapter.IsDevice(operand) ? m_platformAdapter.EncodeVariableType(argType) : 0;
                variableList.Add(new System.Tuple<Variable, int, int>(operand, dataType, (int)GenerateFBKind.Normal));
                if (LadderEditorDefine.CopyLimitForGenerateFB < variableList.Count)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Replaces the operands of one cell by the FB local labels FB generation assigned to
        /// them (FindReplaceFBLocalLabel), in the cell's own element or holder, so the block that
        /// holds the cell sees the change. An MC/MCR cell sets bIsMCMCR so the block's nesting
        /// numbers are renumbered afterwards.
        /// </summary>
        private void ReplaceCellByFBLocalLabel(List<GenerateFBLocalLabelInfo> generateFBData, ref Cell cell, UserStringToVariableTranslator us2v, ref bool bIsMCMCR, VariableType argType)
        {
            if (cell is ElementCell)
            {
                ElementCell elementCell = (ElementCell)cell;
                VariableType[] argTypes = null;
                if (cell is CommandCell)
                {
                    string instructionString = EditorCommon.ConvCommandName(this.m_platformAdapter.OperatorToUserString(elementCell.Element.Operator));
                    argTypes = this.GetCommandArgTypesForGenFB((CommandCell)cell, instructionString);
                    if ("MC" == elementCell.Element.OperatorType || "MCR" == elementCell.Element.OperatorType)
                    {
                        bIsMCMCR = true;
                    }
                }
                for (int i = 0; i < elementCell.Element.Args.Count; i++)
                {
                    CircuitElementVariableArg variableArg = elementCell.Element.Args[i] as CircuitElementVariableArg;
                    if (variableArg == null || variableArg.Variable == null)
                    {
                        continue;
                    }
                    VariableType type = (argTypes != null && i < argTypes.Length) ? argTypes[i] : argType;
                    Variable replaced = this.FindReplaceFBLocalLabel(generateFBData, variableArg.Variable, us2v, m_platformAdapter.EncodeVariableType(type));
                    if (replaced != null)
                    {
                        variableArg.Variable = replaced;
                    }
                }
            }
            else if (cell is VariableCell && ((VariableCell)cell).Variable != null)
            {
                VariableCell variableCell = (VariableCell)cell;
                Variable replaced = this.FindReplaceFBLocalLabel(generateFBData, variableCell.Variable, us2v, m_platformAdapter.EncodeVariableType(argType));
                if (replaced != null)
                {
                    variableCell.Variable = replaced;
                }
            }
        }

        /// <summary>
        /// A constant operand (a constant device, or a device string that reads as a constant)
        /// takes no FB local label, as in CheckCommandCellBeforeGenerateFB.
        /// </summary>
        private bool IsConstOperandForGenerateFB(Variable operand)
        {
            if (!m_platformAdapter.IsDevice(operand))
            {
                return false;
            }
            if (operand is AbstractDevice)
            {
                return DeviceSymbol.CONSTDEVICE == ((AbstractDevice)operand).Symbol || !(operand is Device);
            }
            return m_platformAdapter.IsConstDevice(m_platformAdapter.VariableToUserString(operand, false));
        }
    }
}
