/*
 * Holds one POU together with a map from each In and Out terminal to the kind of argument attached
 * to it, either a circuit block or a variable. The constructor picks the first kind for every
 * terminal from the label database. The Change methods let callers switch a terminal later by
 * replacing its dictionary entry, and CanChangeArgType reports which terminal types allow such a
 * switch. Both dictionaries are keyed by the terminals of Pou.PouDef, with at most one entry per
 * terminal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    /// <summary>
    /// POU。
    /// 本体のPOUに必要なパラメータに加え、
    /// In/Out端子にかかる変数・回路ブロックへの参照を保持する。
    /// </summary>
    public class PouComposite
    {
        /// <summary>
        /// POUのID
        /// </summary>
        public Id Id
        {
            get;
            set;
        }
        public Pou Pou
        {
            get;
            set;
        }
        
        /// <summary>
        /// このPOUのIn端子に対する変数・回路ブロックへの参照の辞書
        /// </summary>
        public Dictionary<Variable, PouArg> InArgs = new Dictionary<Variable, PouArg>();

        /// <summary>
        /// このPOUのOut端子に対する変数・回路ブロックへの参照の辞書
        /// </summary>
        public Dictionary<Variable, PouArg> OutArgs = new Dictionary<Variable, PouArg>();

        /// <summary>
        /// If PouDef is null, the constructor returns early and InArgs and OutArgs stay empty. db
        /// is only consulted when PouDef.PouId is non-null, so it must be usable in that case.
        /// </summary>
        public PouComposite(Id id, Pou pou , AbstractLabelDatabase db)
        {
            Id = id;
            Pou = pou;

            if (pou.PouDef == null)
            {
                return;
            }
            if (Pou.PouDef.Ins != null)
            {
                foreach (Variable i in Pou.PouDef.Ins)
                {
                    LabelInfo linfo = null;
                    if (pou.PouDef.PouId != null)
                    {
                        linfo = db.Lookup(i);
                    }
                    // A terminal becomes a circuit-block argument when no label info was found, or
                    // when its type is BOOL, ANY_BOOL or ANYBIT_ARRAY and it is not an array.
                    // Every other terminal becomes a variable argument. For example, an INT
                    // terminal with label info goes to ChangeInArgToVariable, while any terminal
                    // of a POU whose PouId is null is treated as a circuit block.
                    if (linfo == null || ((linfo.LabelType.Type == VariableType.BOOL || linfo.LabelType.Type == VariableType.ANY_BOOL || linfo.LabelType.Type == VariableType.ANYBIT_ARRAY) && (!linfo.LabelType.IsArray())))
                    {
                        ChangeInArgToCircuitBlock(i);
                    }
                    else
                    {
                        ChangeInArgToVariable(i);
                    }
                }
            }

            if (Pou.PouDef.Outs != null)
            {
                foreach (Variable o in Pou.PouDef.Outs)
                {
                    LabelInfo linfo = null;
                    if (pou.PouDef.PouId != null)
                    {
                        linfo = db.Lookup(o);
                    }
                    // Out terminals follow the same rule as the In terminals above.
                    if (linfo == null || ((linfo.LabelType.Type == VariableType.BOOL || linfo.LabelType.Type == VariableType.ANY_BOOL || linfo.LabelType.Type == VariableType.ANYBIT_ARRAY) && (!linfo.LabelType.IsArray())))
                    {
                        ChangeOutArgToCircuitBlock(o);
                    }
                    else
                    {
                        ChangeOutArgToVariable(o);
                    }
                }
            }
        }

        /// <summary>
        /// In/Out端子の引用の種類を変更できるか
        /// </summary>
        /// <param name="vt">端子の型</param>
        /// <returns>判定結果</returns>
        public bool CanChangeArgType(VariableType vt)
        {
            // Only these four generic types allow a change, and any other type returns false. The
            // method changes nothing itself, and the Change methods below do not call it.
            switch (vt)
            {
                case VariableType.ANY:
                case VariableType.ANY_ELEMENTARY:
                case VariableType.ANY_BIT:
                case VariableType.ANY_ELEMENTARY_IEC:
                    return true;
                default:
                    return false;
            }
            
        }
        /// <summary>
        /// In端子の引用を回路ブロックに変更する
        /// </summary>
        /// <param name="l">In端子Id</param>
        /// <returns>変更した参照</returns>
        public PouCircuitBlockArg ChangeInArgToCircuitBlock(Variable l)
        {
            // Returns null for a terminal that is not in PouDef.Ins, matched through List.Contains
            // and so through Variable equality. Unlike the constructor, this method does not check
            // PouDef or Ins for null.
            if (!Pou.PouDef.Ins.Contains(l))
            {
                return null; 
            }
            var arg = new PouCircuitBlockArg(l);
            // The indexer overwrites an existing entry, so switching a terminal replaces its old
            // argument instead of adding a second one.
            InArgs[l] = arg;
            return arg;
        }

        /// <summary>
        /// Out端子の引用を回路ブロックに変更する 
        /// </summary>
        /// <param name="l">Out端子Id</param>
        /// <returns>変更した参照</returns>
        public PouCircuitBlockArg ChangeOutArgToCircuitBlock(Variable l)
        {
            // Follows the same pattern as ChangeInArgToCircuitBlock, but checks against Outs and
            // writes into OutArgs.
            if (!Pou.PouDef.Outs.Contains(l))
            {
                return null;
            }
            var arg = new PouCircuitBlockArg(l);
            OutArgs[l] = arg;
            return arg;
        }

        /// <summary>
        /// In端子の引用を変数に変更する 
        /// </summary>
        /// <param name="l">In端子Id</param>
        /// <returns>変更した参照</returns>
        public PouVariableArg ChangeInArgToVariable(Variable l)
        {
            if (!Pou.PouDef.Ins.Contains(l))
            {
                return null;
            }
            var arg = new PouVariableArg(l);
            InArgs[l] = arg;
            return arg;
        }

        /// <summary>
        /// Out端子の引用を変数に変更する 
        /// </summary>
        /// <param name="l">Out端子Id</param>
        /// <returns>変更した引用</returns>
        public PouVariableArg ChangeOutArgToVariable(Variable l)
        {
            if (!Pou.PouDef.Outs.Contains(l))
            {
                return null;
            }
            var arg = new PouVariableArg(l);
            OutArgs[l] = arg;
            return arg;
        }
    }
}
