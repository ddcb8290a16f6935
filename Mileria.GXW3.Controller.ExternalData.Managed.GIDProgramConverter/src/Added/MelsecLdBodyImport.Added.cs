// The box reading of the ladder body import that ImportBox (MelsecLdBodyImport.cs) calls and the
// part does not hold, written from its callers and the view cells the editor shows: which box a
// view cell becomes, its instruction or POU name, its caption, its pins and its signal.
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    public partial class MelsecLdBodyImport
    {
        /// <summary>
        /// Sets the box's type from the current view cell: a/b contacts, c coils, other
        /// single-cell elements, commands and functions as functions, function blocks, arguments
        /// and variables (inputs left of the middle column), notes and statements as comments,
        /// pointers and P/I statements as labels, IST cells as inline ST. False for other cells.
        /// </summary>
        protected bool ImportBoxType(MelsecLdBox box)
        {
            SingleCellElementViewCell element = cell as SingleCellElementViewCell;
            if (element != null)
            {
                box.Type = (element.Operator == "a" || element.Operator == "b") ? BoxType.Contact
                         : element.Operator == "c" ? BoxType.Coil
                         : BoxType.F;
            }
            else if (cell is CommandViewCell || cell is NoArgElementViewCell || cell is FunctionViewCell)
            {
                box.Type = BoxType.F;
            }
            else if (cell is FunctionBlockViewCell)
            {
                box.Type = BoxType.FB;
            }
            else if (cell is ArgumentViewCell)
            {
                box.Type = BoxType.VarIn;
            }
            else if (cell is VariableViewCell)
            {
                box.Type = (position.Col < ((int)((addData.cols - 1) / 2) + 2)) ? BoxType.VarIn : BoxType.VarOut;
            }
            else if (cell is NoteViewCell || cell is StatementViewCell)
            {
                box.Type = BoxType.Comment;
            }
            else if (cell is PointerViewCell || cell is PIStatementViewCell)
            {
                box.Type = BoxType.Label;
            }
            else if (cell is IstViewCell)
            {
                box.Type = BoxType.Inline;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>Sets the instruction (or POU, or IST title) name of the box.</summary>
        protected void ImportFunFbName(LdFbdBox box)
        {
            if (cell is SingleCellElementViewCell && box.Type == BoxType.F)
            {
                box.FunctionType = ((SingleCellElementViewCell)cell).Operator;
            }
            else if (cell is CommandViewCell)
            {
                box.FunctionType = ((CommandViewCell)cell).CommandName;
            }
            else if (cell is NoArgElementViewCell)
            {
                box.FunctionType = ((NoArgElementViewCell)cell).Operator;
            }
            else if (cell is PouViewCell)
            {
                box.FunctionType = ((PouViewCell)cell).DataName;
            }
            else if (cell is IstViewCell)
            {
                box.FunctionType = ((IstViewCell)cell).Title;
            }
        }

        /// <summary>Sets the box's caption: the label (else device) it names, the instance, or the text it shows.</summary>
        protected void ImportBoxCaption(LdFbdBox box)
        {
            if (cell is SingleCellElementViewCell)
            {
                SingleCellElementViewCell element = (SingleCellElementViewCell)cell;
                box.Name = string.IsNullOrEmpty(element.LabelName) ? element.DeviceName : element.LabelName;
            }
            else if (cell is ArgumentViewCell)
            {
                ArgumentViewCell argument = (ArgumentViewCell)cell;
                box.Name = string.IsNullOrEmpty(argument.LabelName) ? argument.DeviceName : argument.LabelName;
            }
            else if (cell is VariableViewCell)
            {
                VariableViewCell variable = (VariableViewCell)cell;
                box.Name = string.IsNullOrEmpty(variable.LabelName) ? variable.DeviceName : variable.LabelName;
            }
            else if (cell is FunctionBlockViewCell)
            {
                box.Name = ((FunctionBlockViewCell)cell).InstanceName;
            }
            else if (cell is PointerViewCell)
            {
                PointerViewCell pointer = (PointerViewCell)cell;
                box.Name = string.IsNullOrEmpty(pointer.LabelName) ? pointer.DeviceName : pointer.LabelName;
            }
            else if (cell is NoteViewCell)
            {
                box.Name = ((NoteViewCell)cell).Text;
            }
            else if (cell is StatementViewCell)
            {
                box.Name = ((StatementViewCell)cell).Text;
            }
            else if (cell is PIStatementViewCell)
            {
                box.Name = ((PIStatementViewCell)cell).Text;
            }
            else if (cell is IstViewCell && cell.ModelCell is IstCell)
            {
                box.Name = GetIstProgram((IstCell)cell.ModelCell);
            }
        }

        /// <summary>The pins of a function (block) box: its POU's inputs, then its outputs.</summary>
        protected void ImportFunFbPins(LdFbdBox box)
        {
            PouViewCell pou = (PouViewCell)cell;
            box.Pins = new List<Pin>();
            AddPins(box, pou.InputVars, PinType.Input);
            AddPins(box, pou.OutputVars, PinType.Output);
        }

        private static void AddPins(LdFbdBox box, List<PouViewCell.ArgDisplayInfo> vars, PinType pinType)
        {
            if (vars == null)
            {
                return;
            }
            foreach (PouViewCell.ArgDisplayInfo var in vars)
            {
                box.Pins.Add(new Pin { Name = var.LabelName, FormalParameter = var.LabelName, PinType = pinType, SignalConf = BoxSignalConf.Normal });
            }
        }

        /// <summary>
        /// The argument pins of an instruction box: one input pin a further argument (the first
        /// argument of a single-cell element is its associated variable box).
        /// </summary>
        protected void ImportMelsecFunArgs(LdFbdBox box)
        {
            box.Pins = new List<Pin>();
            ElementViewCell element = (ElementViewCell)cell;
            int first = (cell is SingleCellElementViewCell) ? 1 : 0;
            for (int i = first; i < element.ArgNumber; i++)
            {
                box.Pins.Add(new Pin { Name = string.Empty, PinType = PinType.Input, SignalConf = BoxSignalConf.Normal });
            }
        }

        /// <summary>A b contact is negated; every other box is plain.</summary>
        protected void ImportBoxSignalConfiguration(LdFbdBox box)
        {
            SingleCellElementViewCell element = cell as SingleCellElementViewCell;
            box.SignalConf = (element != null && element.Operator == "b") ? BoxSignalConf.Negation : BoxSignalConf.Normal;
        }
    }
}
