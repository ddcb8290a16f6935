/*
 * Builds the argument maps for a Pou call from its definition. For each input and output label,
 * the label database decides whether the argument is a circuit block or a variable, and the result
 * is stored in InArgs or OutArgs under that label. The Change methods switch one argument between
 * the two kinds later, acting only on labels the definition lists. RegisterLabel lets subclasses
 * fill further maps with a narrower rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
    public class PouComposite
    {
        public Id Id { get; set; }
        public Pou Pou { get; set; }
        public Dictionary<Label, PouArg> InArgs = new Dictionary<Label, PouArg>();
        public Dictionary<Label, PouArg> OutArgs = new Dictionary<Label, PouArg>();

        public PouComposite(Id id, Pou pou, AbstractLabelDatabase db)
        {
            Id = id;
            Pou = pou;

            // With no definition, Id and Pou are still set and both maps stay empty.
            if (pou.PouDef == null)
            {
                return;
            }

            if (Pou.PouDef.Ins != null)
            {
                foreach (Label l in Pou.PouDef.Ins)
                {
                    LabelInfo info = db.Lookup(l);
                    // db.Lookup must return a LabelInfo for every label. BOOL, ANY_BOOL and
                    // ANYBIT_ARRAY become circuit blocks unless the type is an array, so a BOOL
                    // array or any other type falls through to a variable argument.
                    if (info.LabelType.Type == VariableType.BOOL
                        || info.LabelType.Type == VariableType.ANY_BOOL
                        || info.LabelType.Type == VariableType.ANYBIT_ARRAY)
                    {
                        if (!info.LabelType.IsArray())
                        {
                            ChangeInArgToCircuitBlock(l);
                            continue;
                        }
                    }
                    ChangeInArgToVariable(l);
                }
            }

            if (Pou.PouDef.Outs != null)
            {
                foreach (Label l in Pou.PouDef.Outs)
                {
                    LabelInfo info = db.Lookup(l);
                    if (info.LabelType.Type == VariableType.BOOL
                        || info.LabelType.Type == VariableType.ANY_BOOL
                        || info.LabelType.Type == VariableType.ANYBIT_ARRAY)
                    {
                        if (!info.LabelType.IsArray())
                        {
                            ChangeOutArgToCircuitBlock(l);
                            continue;
                        }
                    }
                    ChangeOutArgToVariable(l);
                }
            }
        }

        /// <summary>
        /// Only non-array BOOL labels become circuit blocks here, a narrower test than the
        /// constructor's. Add throws ArgumentException if a label appears twice in ls or is already
        /// in args. A null list leaves args unchanged.
        /// </summary>
        protected void RegisterLabel(List<Label> ls, Dictionary<Label, PouArg> args, AbstractLabelDatabase db)
        {
            if (ls == null)
            {
                return;
            }
            foreach (Label l in ls)
            {
                LabelInfo info = db.Lookup(l);
                if (info.LabelType.Type == VariableType.BOOL && !info.LabelType.IsArray())
                {
                    args.Add(l, new PouCircuitBlockArg(l));
                }
                else
                {
                    args.Add(l, new PouVariableArg(l));
                }
            }
        }

        /// <summary>
        /// True only for ANY, ANY_ELEMENTARY, ANY_BIT and ANY_ELEMENTARY_IEC. Every other type,
        /// BOOL included, gives false.
        /// </summary>
        public bool CanChangeArgType(VariableType vt)
        {
            switch (vt)
            {
                case VariableType.ANY:
                case VariableType.ANY_ELEMENTARY:
                case VariableType.ANY_BIT:
                case VariableType.ANY_ELEMENTARY_IEC:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces any existing entry for l with a new argument and returns it. If l is not among
        /// the definition's inputs, it returns null and changes nothing. Needs a non-null PouDef
        /// whose Ins list is non-null.
        /// </summary>
        public PouCircuitBlockArg ChangeInArgToCircuitBlock(Label l)
        {
            if (Pou.PouDef.Ins.Contains(l))
            {
                PouCircuitBlockArg newArg = new PouCircuitBlockArg(l);
                InArgs[l] = newArg;
                return newArg;
            }
            return null;
        }

        /// <summary>
        /// Output counterpart. It needs a non-null Outs list and returns null for labels that are
        /// not among the outputs.
        /// </summary>
        public PouCircuitBlockArg ChangeOutArgToCircuitBlock(Label l)
        {
            if (Pou.PouDef.Outs.Contains(l))
            {
                PouCircuitBlockArg newArg = new PouCircuitBlockArg(l);
                OutArgs[l] = newArg;
                return newArg;
            }
            return null;
        }

        /// <summary>
        /// Variable counterpart for inputs, with the same in-place replacement and the same null
        /// result for unknown labels.
        /// </summary>
        public PouVariableArg ChangeInArgToVariable(Label l)
        {
            if (Pou.PouDef.Ins.Contains(l))
            {
                PouVariableArg newArg = new PouVariableArg(l);
                InArgs[l] = newArg;
                return newArg;
            }
            return null;
        }

        public PouVariableArg ChangeOutArgToVariable(Label l)
        {
            if (Pou.PouDef.Outs.Contains(l))
            {
                PouVariableArg newArg = new PouVariableArg(l);
                OutArgs[l] = newArg;
                return newArg;
            }
            return null;
        }
    }
}
