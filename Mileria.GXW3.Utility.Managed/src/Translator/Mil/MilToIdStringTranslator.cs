/*
 * Serialises a MIL sequence into a screening string made of two parts joined by a colon: the text
 * produced by a shared StringBag and a HierarchyScript object tree. The tree mirrors the sequence:
 * an "ms" object holds a list of "mc" command objects and "ma" annotation objects, using the short
 * names in MilIdString. One bag is passed through every step, including the operator and variable
 * translators, so every value stored in it ends up in the prefix of the same output.
 */
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// MIL をスクリーニング文字列に変換するクラス
    /// </summary>
    public class MilToIdStringTranslator
    {
        /// <summary>
        /// Both helper translators are created once per instance and reused for every Translate
        /// call. Only the variable translator depends on the context.
        /// </summary>
        VariableToIdStringTranslator v2is;
        MilOperatorToIdStringTranslator op2is = new MilOperatorToIdStringTranslator();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="context">変換コンテキスト</param>
        public MilToIdStringTranslator(TranslatorContext context)
        {
            v2is = new VariableToIdStringTranslator(context);
        }

        /// <summary>
        /// 変換する
        /// </summary>
        /// <param name="mil">MIL</param>
        /// <returns>変換後の値</returns>
        public string Translate(MilSequence mil)
        {
            // The tree is built first because building it is what fills the bag. Generating the
            // bag afterwards makes sure it holds every value added while the nodes were made.
            HierarchyScript.StringBag bag = new HierarchyScript.StringBag();
            HierarchyScript.ObjNode node_ms = TranslateMilSequence(mil, bag);
            return bag.Generate() + ":" + node_ms.Generate();
        }

        /// <summary>
        /// MIL の列 を スクリーニング文字列 に変換する
        /// </summary>
        /// <param name="mil">MIL の列</param>
        /// <param name="bag">スクリーニング文字列用データストア</param>
        /// <returns>schema オブジェクト</returns>
        private HierarchyScript.ObjNode TranslateMilSequence(MilSequence mil, HierarchyScript.StringBag bag)
        {
            HierarchyScript.Node[] nodes = mil.Elements
                .Select(el => TranslateMilElement(el, bag))
                .ToArray();

            return new HierarchyScript.ObjNode(MilIdString.ObjName.MilSequence,
                new HierarchyScript.PropNode(MilIdString.PropName.Elements,
                    new HierarchyScript.ListNode(nodes)));
        }

        /// <summary>
        /// MIL 項目 を スクリーニング文字列 に変換する
        /// </summary>
        /// <param name="el">MIL 項目</param>
        /// <param name="bag">スクリーニング文字列用データストア</param>
        /// <returns>schema オブジェクト</returns>
        private HierarchyScript.Node TranslateMilElement(MilElement el, HierarchyScript.StringBag bag)
        {
            // Commands and annotations are the only element kinds handled; any other kind stops
            // the whole translation with MilSerializerUnsupportedItemException.
            if (el as MilCommand != null) return TranslateMilCommand(el as MilCommand, bag);
            if (el as MilAnnotation != null) return TranslateMilAnnotation(el as MilAnnotation, bag);
            throw new MilSerializerUnsupportedItemException();
        }

        private HierarchyScript.Node TranslateMilCommand(MilCommand milCommand, HierarchyScript.StringBag bag)
        {
            HierarchyScript.ObjNode node_op = op2is.Translate(milCommand.Operator, bag);
            // Each argument is read as a MilVariableArg and serialised from its Variable, and the
            // list keeps the order of milCommand.Args.
            HierarchyScript.ObjNode[] nodes_args = milCommand.Args
                .Select(arg => v2is.TranslateVariable((arg as MilVariableArg).Variable, bag))
                .ToArray();

            return new HierarchyScript.ObjNode(MilIdString.ObjName.MilCommand,
                new HierarchyScript.PropNode(MilIdString.PropName.Operator, node_op),
                new HierarchyScript.PropNode(MilIdString.PropName.Args, new HierarchyScript.ListNode(nodes_args)));
        }

        private HierarchyScript.Node TranslateMilAnnotation(MilAnnotation milAnnotation, HierarchyScript.StringBag bag)
        {
            // The annotation key is written as plain text in the node, while property values go
            // through the bag.
            HierarchyScript.PropNode node_key = new HierarchyScript.PropNode(MilIdString.PropName.Key,
                new HierarchyScript.TextNode(milAnnotation.Key));
            HierarchyScript.ObjNode[] nodes = milAnnotation.Properties
                .Select(kv => TranslateProp(kv.Key, kv.Value, bag))
                .ToArray();

            return new HierarchyScript.ObjNode(MilIdString.ObjName.MilAnnotation,
                node_key,
                new HierarchyScript.PropNode(MilIdString.PropName.Props,
                    new HierarchyScript.ListNode(nodes)));
        }

        private HierarchyScript.ObjNode TranslateProp(string k, string v, HierarchyScript.StringBag bag)
        {
            // A property becomes a "p" object. Its "k" property holds the key text, and its "v"
            // property holds what bag.Add returns for the value, not the value itself.
            return new HierarchyScript.ObjNode(MilIdString.ObjName.Prop,
                new HierarchyScript.PropNode(MilIdString.PropName.Key, new HierarchyScript.TextNode(k)),
                new HierarchyScript.PropNode(MilIdString.PropName.Value, new HierarchyScript.TextNode(bag.Add(v))));
        }
    }
}
