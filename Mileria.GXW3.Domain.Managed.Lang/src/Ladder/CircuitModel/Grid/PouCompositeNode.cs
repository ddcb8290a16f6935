/*
 * Tree node for a function or function block call in a ladder tree, kept as an OR composite. Its
 * children are the input branches, a function or function block node, and the output branches.
 * Input branches are AND composites ending in an element of operator type c, and output branches
 * are AND composites after the function node that start with an element of type a. The GetInChild
 * and GetOutChild overloads find a branch by the variable in that element, and the In and Out
 * accessors read and replace argument bindings in PouComposite, keyed by the definition's
 * variables.
 */
using System;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    public class PouCompositeNode : OrCircuitCompositeNode
    {
        /// <summary>
        /// PouDef is read through PouNode, and Pou and Id are read through PouComposite, so both
        /// must be set before those properties are used.
        /// </summary>
        public PouNode PouNode { get; set; }

        public PouDef PouDef { get { return PouNode.PouDef; } }

        public PouComposite PouComposite { get; set; }

        public Pou Pou { get { return PouComposite.Pou; } }

        public Id Id { get { return PouComposite.Id; } }

        public Pointer Pointer { get; set; }

        /// <summary>
        /// Searches for the branch of the definition's i-th input, with root name Project and
        /// argument number 0.
        /// </summary>
        public AndCircuitCompositeNode GetInChild(int i)
        {
            return GetInChild(PouDef.Ins[i], "Project", 0);
        }

        /// <summary>
        /// An input branch is an AND-composite child whose last element is a "c" operator. The
        /// first argument of that element must be the label, either directly or as the member of an
        /// instance. The first match is returned, or null when no child matches.
        /// </summary>
        /// <summary>The input branch of label, with no argument number to report (0).</summary>
        public AndCircuitCompositeNode GetInChild(Variable label, string szRootName)
        {
            return GetInChild(label, szRootName, 0);
        }

        /// <summary>
        /// Children are scanned in order and the first match wins. An AND child that has no
        /// children makes Last throw.
        /// </summary>
        public AndCircuitCompositeNode GetInChild(Variable label, string szRootName, uint uiArgNo)
        {
            foreach (LadderTreeNode ch in Children)
            {
                if (ch is AndCircuitCompositeNode)
                {
                    AndCircuitCompositeNode ac = ch as AndCircuitCompositeNode;
                    LadderTreeNode child = ac.Children.Last();
                    if (child is LadderTreeElementNode)
                    {
                        LadderTreeElementNode el = child as LadderTreeElementNode;
                        // Elements of another operator type, or whose first argument is not a
                        // variable argument, are passed over.
                        if (el.CircuitElement.IsOperatorType("c") && el.CircuitElement.Args[0] is CircuitElementVariableArg)
                        {
                            CircuitElementVariableArg varg = el.CircuitElement.Args[0] as CircuitElementVariableArg;
                            // A Label or UndefinedLabel in the branch must equal label itself,
                            // while an InstanceMember matches through its member, so an instance's
                            // member input is found by the member variable alone.
                            if ((varg.Variable is Label && varg.Variable.Equals(label))
                                || (varg.Variable is UndefinedLabel && varg.Variable.Equals(label))
                                || (varg.Variable is InstanceMember && (varg.Variable as InstanceMember).Member.Equals(label)))
                            {
                                return ac;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same search as the three-argument overload, but it handles a branch that holds an
        /// UndefinedLabel while the caller passes a Label. In that case the Label is first replaced
        /// by an UndefinedLabel carrying its database name, so the two compare by name. The
        /// replacement applies only to the branch being compared.
        /// </summary>
        public AndCircuitCompositeNode GetInChild(Variable label, string szRootName, uint uiArgNo, AbstractLabelDatabase db)
        {
            Variable origLabel = label;
            foreach (LadderTreeNode ch in Children)
            {
                label = origLabel;
                if (ch is AndCircuitCompositeNode)
                {
                    AndCircuitCompositeNode ac = ch as AndCircuitCompositeNode;
                    LadderTreeNode child = ac.Children.Last();
                    if (child is LadderTreeElementNode)
                    {
                        LadderTreeElementNode el = child as LadderTreeElementNode;
                        if (el.CircuitElement.IsOperatorType("c") && el.CircuitElement.Args[0] is CircuitElementVariableArg)
                        {
                            CircuitElementVariableArg varg = el.CircuitElement.Args[0] as CircuitElementVariableArg;
                            // For an InstanceMember, the member's kind decides whether to convert;
                            // for a plain variable, its own kind decides.
                            if (varg.Variable is InstanceMember)
                            {
                                if ((varg.Variable as InstanceMember).Member is UndefinedLabel && label is Label)
                                {
                                    // ラベルをアンデファインドラベルに変換
                                    label = new UndefinedLabel(db.LookupById((label as Label).Id).Name);
                                }
                            }
                            else if (varg.Variable is UndefinedLabel && label is Label)
                            {
                                // ラベルをアンデファインドラベルに変換
                                label = new UndefinedLabel(db.LookupById((label as Label).Id).Name);
                            }

                            if ((varg.Variable is Label && varg.Variable.Equals(label))
                                || (varg.Variable is UndefinedLabel && varg.Variable.Equals(label))
                                || (varg.Variable is InstanceMember && (varg.Variable as InstanceMember).Member.Equals(label)))
                            {
                                return ac;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Searches for the branch of the definition's i-th output, with root name Project and
        /// argument number 0.
        /// </summary>
        public AndCircuitCompositeNode GetOutChild(int i)
        {
            return GetOutChild(PouDef.Outs[i], "Project", 0);
        }

        /// <summary>The output branch of label, with no argument number to report (0).</summary>
        public AndCircuitCompositeNode GetOutChild(Variable label, string szRootName)
        {
            return GetOutChild(label, szRootName, 0);
        }

        /// <summary>
        /// Output branches are recognised only after a FunctionBlockNode or FunctionNode child has
        /// been passed, so AND children before it are skipped even when they start with a matching
        /// a element. Example: with children [AND ending in c X, FunctionNode, AND starting with a
        /// Y], the search returns the third child for Y and null for X.
        /// </summary>
        public AndCircuitCompositeNode GetOutChild(Variable label, string szRootName, uint uiArgNo)
        {
            bool bFunEnd = false;     // ファンクションで閉じているかどうか

            foreach (LadderTreeNode ch in Children)
            {
                if (ch is FunctionBlockNode || ch is FunctionNode)
                {
                    bFunEnd = true;
                }
                else if (bFunEnd && ch is AndCircuitCompositeNode)
                {
                    AndCircuitCompositeNode ac = ch as AndCircuitCompositeNode;
                    // An output branch is identified by its first child, while an input branch is
                    // identified by its last.
                    LadderTreeNode child = ac.Children.First();
                    if (child is LadderTreeElementNode)
                    {
                        LadderTreeElementNode el = child as LadderTreeElementNode;
                        if (el.CircuitElement.IsOperatorType("a") && el.CircuitElement.Args[0] is CircuitElementVariableArg)
                        {
                            CircuitElementVariableArg varg = el.CircuitElement.Args[0] as CircuitElementVariableArg;
                            if ((varg.Variable is Label && varg.Variable.Equals(label))
                                || (varg.Variable is UndefinedLabel && varg.Variable.Equals(label))
                                || (varg.Variable is InstanceMember && (varg.Variable as InstanceMember).Member.Equals(label)))
                            {
                                return ac;
                            }
                        }
                    }
                }
            }

            return null;
        }
        
        /// <summary>
        /// Output search with the same Label-to-UndefinedLabel conversion as the database-aware
        /// GetInChild, checked afresh for each branch.
        /// </summary>
        public AndCircuitCompositeNode GetOutChild(Variable label, string szRootName, uint uiArgNo, AbstractLabelDatabase db)
        {
            bool bFunEnd = false;     // ファンクションで閉じているかどうか
            Variable origLabel = label;

            foreach (LadderTreeNode ch in Children)
            {
                // Resetting here keeps a conversion made for one branch from affecting the
                // comparison with the next.
                label = origLabel;
                if (ch is FunctionBlockNode || ch is FunctionNode)
                {
                    bFunEnd = true;
                }
                else if (bFunEnd && ch is AndCircuitCompositeNode)
                {
                    AndCircuitCompositeNode ac = ch as AndCircuitCompositeNode;
                    LadderTreeNode child = ac.Children.First();
                    if (child is LadderTreeElementNode)
                    {
                        LadderTreeElementNode el = child as LadderTreeElementNode;
                        if (el.CircuitElement.IsOperatorType("a") && el.CircuitElement.Args[0] is CircuitElementVariableArg)
                        {
                            CircuitElementVariableArg varg = el.CircuitElement.Args[0] as CircuitElementVariableArg;
                            if (varg.Variable is InstanceMember)
                            {
                                if ((varg.Variable as InstanceMember).Member is UndefinedLabel && label is Label)
                                {
                                    // ラベルをアンデファインドラベルに変換
                                    label = new UndefinedLabel(db.LookupById((label as Label).Id).Name);
                                }
                            }
                            else if (varg.Variable is UndefinedLabel && label is Label)
                            {
                                // ラベルをアンデファインドラベルに変換
                                label = new UndefinedLabel(db.LookupById((label as Label).Id).Name);
                            }

                            if ((varg.Variable is Label && varg.Variable.Equals(label))
                                || (varg.Variable is UndefinedLabel && varg.Variable.Equals(label))
                                || (varg.Variable is InstanceMember && (varg.Variable as InstanceMember).Member.Equals(label)))
                            {
                                return ac;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The binding is looked up under the definition's i-th input. When it is not a
        /// PouVariableArg, as with a circuit block argument, null is returned.
        /// </summary>
        public Variable InVariable(int i)
        {
            PouVariableArg varg = PouComposite.InArgs[PouDef.Ins[i]] as PouVariableArg;
            if (varg != null)
            {
                return varg.Variable;
            }

            return null;
        }

        public VariableHolder InVariableHolder(int i)
        {
            return InVariableHolder(PouDef.Ins[i]);
        }

        /// <summary>
        /// Looks up the binding under the given definition variable and returns null unless it is a
        /// PouVariableArg.
        /// </summary>
        public VariableHolder InVariableHolder(Variable l)
        {
            PouVariableArg varg = PouComposite.InArgs[l] as PouVariableArg;
            if (varg != null)
            {
                return varg.VariableHolder;
            }

            return null;
        }

        /// <summary>
        /// Replaces the binding with a new PouVariableArg that keeps the old local label, so a
        /// PouCircuitBlockArg binding also becomes a variable binding. The entry for l must already
        /// exist, because its LocalLabel is read first.
        /// </summary>
        public void SetInVariableHolder(Variable l, VariableHolder vh)
        {
            PouVariableArg pouArg = new PouVariableArg(PouComposite.InArgs[l].LocalLabel);
            pouArg.VariableHolder = vh;
            PouComposite.InArgs[l] = pouArg;
        }

        /// <summary>
        /// Changes only an existing PouVariableArg and does nothing for any other binding. The
        /// Variable setter swaps in a new holder, so the other contents of the old holder are lost.
        /// </summary>
        public void SetInVariable(int i, Variable v)
        {
            PouVariableArg varg = PouComposite.InArgs[PouDef.Ins[i]] as PouVariableArg;
            if (varg != null)
            {
                varg.Variable = v;
            }
        }

        /// <summary>
        /// Output counterpart of InVariable, looked up in OutArgs under the i-th output.
        /// </summary>
        public Variable OutVariable(int i)
        {
            PouVariableArg varg = PouComposite.OutArgs[PouDef.Outs[i]] as PouVariableArg;
            if (varg != null)
            {
                return varg.Variable;
            }

            return null;
        }

        public VariableHolder OutVariableHolder(int i)
        {
            return OutVariableHolder(PouDef.Outs[i]);
        }

        /// <summary>
        /// Output counterpart of InVariableHolder: null unless the binding is a PouVariableArg.
        /// </summary>
        public VariableHolder OutVariableHolder(Variable l)
        {
            PouVariableArg varg = PouComposite.OutArgs[l] as PouVariableArg;
            if (varg != null)
            {
                return varg.VariableHolder;
            }

            return null;
        }

        /// <summary>
        /// Output counterpart of SetInVariableHolder: the old local label is kept and the entry is
        /// always replaced.
        /// </summary>
        public void SetOutVariableHolder(Variable l, VariableHolder vh)
        {
            PouVariableArg pouArg = new PouVariableArg(PouComposite.OutArgs[l].LocalLabel);
            pouArg.VariableHolder = vh;
            PouComposite.OutArgs[l] = pouArg;
        }

        /// <summary>
        /// Changes only an existing PouVariableArg; other bindings are left alone.
        /// </summary>
        public void SetOutVariable(int i, Variable v)
        {
            PouVariableArg varg = PouComposite.OutArgs[PouDef.Outs[i]] as PouVariableArg;
            if (varg != null)
            {
                varg.Variable = v;
            }
        }

        /// <summary>
        /// Normalizes each child in order; nothing else is done at this level.
        /// </summary>
        public override void Normalize()
        {
            foreach (LadderTreeNode child in Children)
            {
                child.Normalize();
            }
        }

        /// <summary>
        /// New input branches are inserted just in front of PouNode, so they come before it in
        /// child order.
        /// </summary>
        public void AddInChild(LadderTreeNode ch)
        {
            InsertChildBefore(ch, PouNode);
        }

        public void AddOutChild(LadderTreeNode ch)
        {
            InsertChildBefore(ch, null);
        }
    }
}
