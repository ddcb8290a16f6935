//-----------------------------------------------------------------------------
// <summary>
// 素子. idstring に翻訳する.
// </summary>
//-----------------------------------------------------------------------------

using System;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    // 素子 idstring の名前定義.
    public class CircuitElementIdString
    {
        // オブジェクト名.
        public class ObjName
        {
            /// <summary>
            /// Object name of the node TranslateCircuitElement returns; it is written into every
            /// generated element idstring, so changing it changes the output text.
            /// </summary>
            public const string CircuitElement = "ce";
        }

        // プロパティ名.
        public class PropName
        {
            /// <summary>
            /// Names of the three properties the element object always carries, emitted in the
            /// order op, args, note.
            /// </summary>
            public const string Operator = "op";
            public const string Args = "args";
            public const string Note = "note";
        }

        // プロパティ値.
        public class PropValue
        {
        }
    }

    // 素子. idstring に翻訳する.
    public class CircuitElementToIdStringTranslator
    {
        public CircuitElementToIdStringTranslator(TranslatorContext context)
        {
            // One variable translator is built from the context here and reused for every argument
            // of every element this instance translates.
            v2is = new VariableToIdStringTranslator(context);
        }

        /// <summary>
        /// Returns bag text, a colon, then tree text. The tree is built first, so every text it
        /// registers is already in the bag when sbag.Generate runs; a fresh bag per call keeps
        /// texts from separate calls apart.
        /// </summary>
        public String Translate(CircuitElement qs)
        {
            HierarchyScript.StringBag sbag = new HierarchyScript.StringBag();
            HierarchyScript.ObjNode objCe = TranslateCircuitElement(qs, sbag);

            return sbag.Generate() + ":" + objCe.Generate();
        }

        /// <summary>
        /// Fills the caller's bag with operator texts first, then argument texts, then note texts,
        /// because the lazy argument query only runs at ToArray while the args property is built,
        /// after the operator node and before the note node.
        /// </summary>
        public HierarchyScript.ObjNode TranslateCircuitElement(CircuitElement qs, HierarchyScript.StringBag bag)
        {
            CircuitElementOperatorToIdStringTranslator ceoTranslator = new CircuitElementOperatorToIdStringTranslator();
            CommentToIdStringTranslator commTranslater = new CommentToIdStringTranslator();

            HierarchyScript.ObjNode opObjNode = ceoTranslator.Translate(qs.Operator, bag);

            var argObjNodeLinqFormat = qs.Args.Select(
                arg => {
                    // Each argument must be a CircuitElementVariableArg; for any other kind the as
                    // cast gives null and reading Variable throws NullReferenceException.
                    return this.v2is.TranslateVariable((arg as CircuitElementVariableArg).Variable, bag);
                }
            );

            // Element（独立情報）.
            return new HierarchyScript.ObjNode(
              CircuitElementIdString.ObjName.CircuitElement,
              // 演算子.
              new HierarchyScript.PropNode(CircuitElementIdString.PropName.Operator,
                opObjNode // runtime type is ObjNode.
              ),
              // 引数.
              new HierarchyScript.PropNode(CircuitElementIdString.PropName.Args,
                // ObjNodeのリスト.
                new HierarchyScript.ListNode(argObjNodeLinqFormat.ToArray())
              ),
              // コメント.
              new HierarchyScript.PropNode(CircuitElementIdString.PropName.Note,
                commTranslater.Translate(qs.Note, bag)
              )
            );
        }

        // 引数翻訳.
        private VariableToIdStringTranslator v2is;
    }
}
