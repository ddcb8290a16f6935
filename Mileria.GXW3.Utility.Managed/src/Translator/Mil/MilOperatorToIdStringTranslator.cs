/*
 * Turns a MIL operator argument into a compact identity string by building a HierarchyScript node
 * tree alongside a string bag. The string overload creates the bag and builds the tree through the
 * bag overload. It then joins the bag's text and the tree's text with a colon. The bag overload
 * picks a builder by the argument's runtime type. Each builder makes one object node whose
 * properties hold the operator text, the condition type, the argument specs and any fields
 * particular to that kind. Free-form texts such as operator, step and name are passed through the
 * bag, while condition, load and variable types become fixed text nodes written directly.
 */
using System;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// Serializes an operator to the string-bag text, a colon, and then the node tree; the text
    /// values in the tree are whatever bag.Add returns.
    /// </summary>
    public class MilOperatorToIdStringTranslator
    {
        public String Translate(MilOperatorArg op)
        {
            // A fresh bag per call keeps texts from earlier translations out of this result.
            HierarchyScript.StringBag sb = new HierarchyScript.StringBag();
            HierarchyScript.ObjNode root = Translate(op, sb);
            // The tree is fully built before either Generate runs, so the bag already holds
            // everything the tree refers to. For example, an extended operator makes three bag.Add
            // calls (operator, step, name) before the bag is generated.
            return sb.Generate() + ":" + root.Generate();
        }

        /// <summary>
        /// Callers that pass the same bag to several calls collect the texts of many trees in one
        /// bag. A null op fails every type test and so reaches the unsupported-item exception.
        /// </summary>
        public HierarchyScript.ObjNode Translate(MilOperatorArg op, HierarchyScript.StringBag bag)
        {
            // Branch order matters only if these argument types inherit from one another; the
            // first match wins.
            if (op is MilLoaContactOperatorArg)
            {
                // The as cast cannot give null here because the is test on the line above just
                // succeeded.
                return TranslateLoaContact(op as MilLoaContactOperatorArg, bag);
            }
            else if (op is MilSetContactOperatorArg)
            {
                return TranslateSetContact(op as MilSetContactOperatorArg, bag);
            }
            else if (op is MilCoilOperatorArg)
            {
                return TranslateCoil(op as MilCoilOperatorArg, bag);
            }
            else if (op is MilExtendedOperatorArg)
            {
                return TranslateExtended(op as MilExtendedOperatorArg, bag);
            }
            else if (op is MilMiscCommandArg)
            {
                return TranslateMisc(op as MilMiscCommandArg, bag);
            }
            else
            {
                // Any argument kind without a builder below ends up here, so adding a new kind
                // needs a new branch.
                throw new MilSerializerUnsupportedItemException();
            }
        }

        HierarchyScript.ObjNode TranslateLoaContact(MilLoaContactOperatorArg op, HierarchyScript.StringBag bag)
        {
            // Only contact loads carry a LoaType. Properties are emitted in the fixed order
            // Operator, LoaType, CondType, Args, and reordering them changes the generated text.
            return new HierarchyScript.ObjNode(MilOperatorIdString.ObjName.LoaContact, new HierarchyScript.PropNode[]
		    {
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.Operator, new HierarchyScript.TextNode(bag.Add(op.Operator.ToString()))),
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.LoaType,  TranslateLoaType(op.LoaType)),
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.CondType, TranslateCondType(op.CondType)),
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.Args,     TranslateArgSpec(op.ArgSpecs))
		    });
        }

        HierarchyScript.ObjNode TranslateSetContact(MilSetContactOperatorArg op, HierarchyScript.StringBag bag)
        {
            // Same shape as a contact load minus LoaType, but under a different object name, so
            // the two never produce equal trees.
            return new HierarchyScript.ObjNode(MilOperatorIdString.ObjName.SetContact, new HierarchyScript.PropNode[]
		    {
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.Operator, new HierarchyScript.TextNode(bag.Add(op.Operator.ToString()))),
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.CondType, TranslateCondType(op.CondType)),
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.Args,     TranslateArgSpec(op.ArgSpecs))
		    });
        }

        HierarchyScript.ObjNode TranslateCoil(MilCoilOperatorArg op, HierarchyScript.StringBag bag)
        {
            return new HierarchyScript.ObjNode(MilOperatorIdString.ObjName.Coil, new HierarchyScript.PropNode[]
		    {
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.Operator, new HierarchyScript.TextNode(bag.Add(op.Operator.ToString()))),
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.CondType, TranslateCondType(op.CondType)),
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.Args,     TranslateArgSpec(op.ArgSpecs))
		    });
        }

        HierarchyScript.ObjNode TranslateExtended(MilExtendedOperatorArg op, HierarchyScript.StringBag bag)
        {
            // Besides Operator, Step and Name are the only per-kind values routed through the bag;
            // the condition type and argument specs stay literal nodes.
            return new HierarchyScript.ObjNode(MilOperatorIdString.ObjName.Extended, new HierarchyScript.PropNode[]
		    {
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.Operator, new HierarchyScript.TextNode(bag.Add(op.Operator.ToString()))),
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.Step,     new HierarchyScript.TextNode(bag.Add(op.Step))),
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.CondType, TranslateCondType(op.CondType)),
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.Name,	    new HierarchyScript.TextNode(bag.Add(op.Name))),
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.Args,     TranslateArgSpec(op.ArgSpecs))
		    });
        }

        HierarchyScript.ObjNode TranslateMisc(MilMiscCommandArg op, HierarchyScript.StringBag bag)
        {
            // Misc commands have no condition property, so TranslateCondType is never called for
            // them and its exception cannot arise on this path.
            return new HierarchyScript.ObjNode(MilOperatorIdString.ObjName.Misc, new HierarchyScript.PropNode[]
		    {
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.Operator, new HierarchyScript.TextNode(bag.Add(op.Operator.ToString()))),
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.Args,     TranslateArgSpec(op.ArgSpecs))
		    });
        }

        /// <summary>
        /// Each enum value maps to exactly one letter; a new MilLoaType value throws until it is
        /// given a mapping here.
        /// </summary>
        HierarchyScript.Node TranslateLoaType(MilLoaType milLoaType)
        {
            // The load type is written as a literal text node, not through the bag, so it adds
            // nothing to the string-bag part of the result.
            switch (milLoaType)
            {
                case MilLoaType.LD:
                    return new HierarchyScript.TextNode(MilOperatorIdString.PropValue.LD);
                case MilLoaType.AND:
                    return new HierarchyScript.TextNode(MilOperatorIdString.PropValue.AND);
                case MilLoaType.OR:
                    return new HierarchyScript.TextNode(MilOperatorIdString.PropValue.OR);
                case MilLoaType.None:
                    return new HierarchyScript.TextNode(MilOperatorIdString.PropValue.None);
                default:
                    // Reached for any enum value without a case above, including values cast from
                    // integers outside the declared set.
                    throw new MilSerializerUnsupportedItemException();
            }
        }

        /// <summary>
        /// Public so other serializers can reuse it. The returned node holds the literal property
        /// value directly rather than a bag result.
        /// </summary>
        public HierarchyScript.Node TranslateCondType(MilCondType milCondType)
        {
            // Only Always, Pulse and Fall are serializable; any other condition type throws.
            if (MilCondType.Always.Equals(milCondType))
            {
                return new HierarchyScript.TextNode(MilOperatorIdString.PropValue.Always);
            }
            else if (MilCondType.Pulse.Equals(milCondType))
            {
                return new HierarchyScript.TextNode(MilOperatorIdString.PropValue.Pulse);
            }
            else if (MilCondType.Fall.Equals(milCondType))
            {
                return new HierarchyScript.TextNode(MilOperatorIdString.PropValue.Fall);
            }
            else
            {
                throw new MilSerializerUnsupportedItemException();
            }
        }

        /// <summary>
        /// Each argument spec is recorded only by its variable type, in order; an empty array gives
        /// an empty list node.
        /// </summary>
        public HierarchyScript.Node TranslateArgSpec(MilArgSpec[] milArgSpec)
        {
            // A new variable-type translator is made on each call; nothing is cached between
            // calls.
            var vt2is = new Utility.Managed.Translator.Lang.VariableTypeToIdStringTranslator();
            // Each spec becomes an ArgSpec object with a single VariableType property. For
            // example, two specs give a two-element array of such objects in the input order. A
            // null array makes the LINQ query throw ArgumentNullException rather than the
            // unsupported-item exception.
            HierarchyScript.Node[] specs = (from spec in milArgSpec select new HierarchyScript.ObjNode(MilOperatorIdString.ObjName.ArgSpec, new HierarchyScript.PropNode[]
            {
                new HierarchyScript.PropNode(MilOperatorIdString.PropName.VariableType,     new HierarchyScript.TextNode(vt2is.TranslateVariableType(spec.Type))),
            })).ToArray();

            // The list node keeps the array order, so argument position is part of the identity
            // string.
            return new HierarchyScript.ListNode(specs);
        }
    }
}
