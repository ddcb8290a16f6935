/*
 * Rebuilds a MilSequence from a serialized string. The string is first processed as in
 * IdStringToMilOperatorTranslator: bag parse, Inc, tree parse, Resolve. The tree is then walked
 * from an "ms" node whose "el" list holds the elements in order. Each element is either an "mc"
 * command or an "ma" annotation. A command's operator goes to IdStringToMilOperatorTranslator, and
 * its arguments go to the variable translator that the constructor builds from the context. An
 * annotation becomes a key plus key/value properties.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Lang;
using System.Linq;
using System;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    public class IdStringToMilTranslator
    {
        private IdStringToVariableTranslator is2v;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="context"></param>
        public IdStringToMilTranslator(TranslatorContext context)
        {
            is2v = new IdStringToVariableTranslator(context);
        }

        public MilSequence Translate(string s)
        {
            HierarchyScript.PositionedString ps = new HierarchyScript.PositionedString(s);
            HierarchyScript.ObjNode top = new HierarchyScript.ObjNode();
            HierarchyScript.StringBag stringBag = new HierarchyScript.StringBag();
            stringBag.Parse(ps);
            ps.Inc();
            top.Parse(ps);
            top.Resolve(stringBag);

            return Translate(top);
        }

        private MilSequence Translate(HierarchyScript.ObjNode top)
        {
            switch (top.Name)
            {
                // A top node whose Name is null yields an empty sequence instead of an error.
                case null:
                    return new MilSequence(new MilElement[0]);
                case "ms":
                    return TranslateMilSequence(top);
                default:
                    throw new NotImplementedException();
            }
        }

        private MilSequence TranslateMilSequence(HierarchyScript.ObjNode top)
        {
            // The order of the "el" list is kept, so the elements come out in the order they were
            // serialized.
            return new MilSequence((from e in top.AsList("el").Elements select TranslateMilElement(e as HierarchyScript.ObjNode)).ToArray());
        }

        private MilElement TranslateMilElement(HierarchyScript.ObjNode top)
        {
            switch (top.Name)
            {
                case "mc":
                    return TranslateMilCommand(top);
                case "ma":
                    return TranslateAnnotation(top);
                default:
                    throw new NotImplementedException();
            }
        }

        private MilCommand TranslateMilCommand(HierarchyScript.ObjNode top)
        {
            MilOperatorArg op = TranslateOperator(top.AsObj("op"));
            HierarchyScript.ListNode listNode = top.AsList("as");
            // A command without an "as" list gets an empty argument array instead of failing.
            if (listNode == null)
            {
                return new MilCommand(op, new MilCommandArg[0]);
            }

            MilCommandArg[] args = (from arg in listNode.Elements select TranslateArg(arg as HierarchyScript.ObjNode)).ToArray();
            return new MilCommand(op, args);
        }

        private MilOperatorArg TranslateOperator(HierarchyScript.ObjNode objNode)
        {
            // A new operator translator is created for every command. It holds no fields, so
            // sharing one would give the same result.
            IdStringToMilOperatorTranslator is2mot = new IdStringToMilOperatorTranslator();
            MilOperatorArg op = is2mot.Translate(objNode);
            return op;
        }

        private MilCommandArg TranslateArg(HierarchyScript.ObjNode arg)
        {
            // Every argument is wrapped as a MilVariableArg. That is the only argument kind
            // MilToTokenTranslator accepts.
            return new MilVariableArg(is2v.Translate(arg));
        }

        private MilAnnotation TranslateAnnotation(HierarchyScript.ObjNode top)
        {
            MilAnnotation ret = new MilAnnotation(top.AsObj("k").Name);
            HierarchyScript.ListNode listNode = top.AsList("ps");
            if (listNode != null)
            {
                foreach(HierarchyScript.Node n in listNode.Elements)
                {
                    // Each property node supplies its key from its "k" child and its value from
                    // its "v" child. The pairs are added in list order.
                    string key = (n as HierarchyScript.ObjNode).AsObj("k").Name;
                    string val = (n as HierarchyScript.ObjNode).AsObj("v").Name;
                    ret.Properties.Add(key, val);
                }
            }
            return ret;
        }
    }
}
