/*
 * Rebuilds a MilOperatorArg from its serialized form. The string overload parses a string bag at
 * the front of the input, advances once with Inc, parses the object tree, and calls Resolve with
 * the bag before dispatching. IdStringToMilTranslator calls the ObjNode overload for operators
 * nested in trees it has already resolved. The node name selects one of five operator kinds. Each
 * kind reads its "op" child as a MilOperator member name and its "as" list as argument specs, plus
 * its own extra fields. Short letter codes map to enums in helper switches, and unknown codes
 * throw.
 */
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using System.Linq;
using System;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    public class IdStringToMilOperatorTranslator
    {
        public MilOperatorArg Translate(string qt)
        {
            HierarchyScript.PositionedString ps = new HierarchyScript.PositionedString(qt);
            HierarchyScript.ObjNode top = new HierarchyScript.ObjNode();
            HierarchyScript.StringBag stringBag = new HierarchyScript.StringBag();
            stringBag.Parse(ps);
            // The bag and the tree share one PositionedString. The tree parse continues from
            // wherever the bag parse and Inc leave the position, so these calls must run in this
            // order.
            ps.Inc();
            top.Parse(ps);
            top.Resolve(stringBag);

            return Translate(top);
        }

        public MilOperatorArg Translate(HierarchyScript.ObjNode top)
        {
            switch (top.Name)
            {
                case "lct":
                    return TranslateLoaContact(top);
                case "sct":
                    return TranslateSetContact(top);
                case "cl":
                    return TranslateCoil(top);
                case "ex":
                    return TranslateExtend(top);
                case "m":
                    return TranslateMisc(top);
                default:
                    // An unknown kind throws NotImplementedException, not a Mil serializer
                    // exception, so a caller that catches only serializer exceptions will not see
                    // it.
                    throw new NotImplementedException();
            }
        }

        private MilOperatorArg TranslateLoaContact(HierarchyScript.ObjNode top)
        {
            // The "op" child's name must exactly match a MilOperator member name, because this
            // Enum.Parse overload is case-sensitive. Any other text throws ArgumentException from
            // Enum.Parse.
            MilOperator op = (MilOperator)Enum.Parse(typeof(MilOperator), top.AsObj("op").Name);
            // Only load contacts carry an "lt" child. Set contacts and coils read just the
            // condition type and the argument specs.
            MilLoaType lt = TranslateLoaType(top.AsObj("lt"));
            MilCondType ct = TranslateCondType(top.AsObj("ct"));
            MilArgSpec[] args = TranslateArgSpecs(top.AsList("as"));
            return new MilLoaContactOperatorArg(op, lt, ct, args);
        }

        private MilOperatorArg TranslateSetContact(HierarchyScript.ObjNode top)
        {
            MilOperator op = (MilOperator)Enum.Parse(typeof(MilOperator), top.AsObj("op").Name);
            MilCondType ct = TranslateCondType(top.AsObj("ct"));
            MilArgSpec[] args = TranslateArgSpecs(top.AsList("as"));
            return new MilSetContactOperatorArg(op, ct, args);
        }

        private MilOperatorArg TranslateCoil(HierarchyScript.ObjNode top)
        {
            MilOperator op = (MilOperator)Enum.Parse(typeof(MilOperator), top.AsObj("op").Name);
            MilCondType ct = TranslateCondType(top.AsObj("ct"));
            MilArgSpec[] args = TranslateArgSpecs(top.AsList("as"));
            return new MilCoilOperatorArg(op, ct, args);
        }

        private MilOperatorArg TranslateExtend(HierarchyScript.ObjNode top)
        {
            MilOperator op = (MilOperator)Enum.Parse(typeof(MilOperator), top.AsObj("op").Name);
            int s;
            // The "st" child's name must parse as an int. For example, "3" gives 3, and anything
            // else throws the format exception. The "n" child's name is passed through unchanged
            // as the operator's name.
            if (int.TryParse(top.AsObj("st").Name, out s) == false)
            {
                throw new MilSerializerInvalidFormatException();
            }
            MilCondType ct = TranslateCondType(top.AsObj("ct"));
            string name = top.AsObj("n").Name;
            MilArgSpec[] args = TranslateArgSpecs(top.AsList("as"));
            return new MilExtendedOperatorArg(op, s, ct, name, args);
        }

        private MilOperatorArg TranslateMisc(HierarchyScript.ObjNode top)
        {
            MilOperator op = (MilOperator)Enum.Parse(typeof(MilOperator), top.AsObj("op").Name);
            MilArgSpec[] args = TranslateArgSpecs(top.AsList("as"));
            return new MilMiscCommandArg(op, args);
        }


        /// <summary>
        /// Maps single-letter codes: "l" gives LD, "a" gives AND, "o" gives OR and "n" gives None.
        /// Any other code throws.
        /// </summary>
        private MilLoaType TranslateLoaType(HierarchyScript.ObjNode objNode)
        {
            switch (objNode.Name)
            {
                case "l":
                    return MilLoaType.LD;
                case "a":
                    return MilLoaType.AND;
                case "o":
                    return MilLoaType.OR;
                case "n":
                    return MilLoaType.None;
                default:
                    throw new MilSerializerUnsupportedItemException();
            }
        }

        /// <summary>
        /// Maps single-letter codes: "a" gives Always, "p" gives Pulse and "f" gives Fall. Any
        /// other code throws.
        /// </summary>
        public MilCondType TranslateCondType(HierarchyScript.ObjNode objNode)
        {
            switch (objNode.Name)
            {
                case "a":
                    return MilCondType.Always;
                case "p":
                    return MilCondType.Pulse;
                case "f":
                    return MilCondType.Fall;
                default:
                    throw new MilSerializerUnsupportedItemException();
            }
        }

        public MilArgSpec[] TranslateArgSpecs(HierarchyScript.ListNode listNode)
        {
            // A null list yields an empty array, so an operator with no "as" list still
            // translates.
            if (listNode == null)
            {
                return new MilArgSpec[0];
            }
            // One variable-type translator is created per call and shared by all elements of the
            // list. Every element must be an "as" object; any other name throws.
            IdStringToVariableTypeTranslator is2vt = new IdStringToVariableTypeTranslator();
            return listNode.Elements.Select(spec =>
            {
                HierarchyScript.ObjNode node = spec as HierarchyScript.ObjNode;
                if (node.Name == "as")
                {
                    // Only the variable type is stored. Index -1 and MilArgType.n are fixed
                    // placeholders, so these fields never round-trip.
                    return new MilArgSpec(is2vt.TranslateVariableType(node.AsObj("vt").Name), -1, MilArgType.n);
                }
                throw new MilSerializerUnsupportedItemException();
            }).ToArray();
        }
    }
}
