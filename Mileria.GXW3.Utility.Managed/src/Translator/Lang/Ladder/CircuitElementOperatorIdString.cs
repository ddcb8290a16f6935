//-----------------------------------------------------------------------------
// <summary>
// CircuitElementOperatorArg idstring 翻訳.
// </summary>
//-----------------------------------------------------------------------------

using System;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    // CircuitElementOperatorArg idstring の名前定義.
    public class CircuitElementOperatorIdString
    {
        // オブジェクト名.
        public class ObjName
        {
            /// <summary>
            /// Contact reuses the text "ct" of the CondType property name and ArgSpec reuses "as"
            /// of the Args property name, so the same text appears both as an object name and as a
            /// property name in the output.
            /// </summary>
            public const string Contact = "ct";
            public const string Coil = "cl";
            public const string ArgSpec = "as";
        }

        // プロパティ名.
        public class PropName
        {
            /// <summary>
            /// Contact and coil objects both carry these same three properties in the same order,
            /// so the object name is the only thing in the output that tells the two kinds apart.
            /// </summary>
            public const string Operator = "op";
            public const string CondType = "ct";
            public const string Args = "as";
            public const string VariableType = "vt";
        }

        // プロパティ値.
        public class PropValue
        {
            public const string Always = "a";
            public const string Pulse = "p";
            public const string Fall = "f";
        }
    }

    // CircuitElementOperatorArg idstring 翻訳.
    public class CircuitElementOperatorToIdStringTranslator
    {
        /// <summary>
        /// Standalone form: a fresh bag, the tree built into it, then bag text, a colon and tree
        /// text, the same layout CircuitElementToIdStringTranslator.Translate produces.
        /// </summary>
        public String Translate(CircuitElementOperatorArg op)
        {
            HierarchyScript.StringBag sbag = new HierarchyScript.StringBag();
            HierarchyScript.ObjNode objCceop = Translate(op, sbag);

            return sbag.Generate() + ":" + objCceop.Generate();
        }

        /// <summary>
        /// Dispatches on the runtime type, contact before coil. Any other subtype, and also null
        /// because the is test is false for null, throws LadderSerializerUnsupportedItemException.
        /// </summary>
        public HierarchyScript.ObjNode Translate(CircuitElementOperatorArg op, HierarchyScript.StringBag bag)
        {
            if (op is CircuitElementContactOperatorArg)
            {
                return TranslateCircuitElementContactOperatorArg(op as CircuitElementContactOperatorArg, bag);
            }
            else if (op is CircuitElementCoilOperatorArg)
            {
                return TranslateCircuitElementCoilOperatorArg(op as CircuitElementCoilOperatorArg, bag);
            }
            else
            {
                throw new LadderSerializerUnsupportedItemException();
            }
        }

        /// <summary>
        /// Only the operator text goes through the bag; condition type and argument specs come from
        /// the Mil translator, which is not given the bag.
        /// </summary>
        private HierarchyScript.ObjNode TranslateCircuitElementContactOperatorArg(CircuitElementContactOperatorArg op, HierarchyScript.StringBag bag)
        {
            // Contact.
            return new HierarchyScript.ObjNode(
              CircuitElementOperatorIdString.ObjName.Contact,
              // Operator.
              new HierarchyScript.PropNode(CircuitElementOperatorIdString.PropName.Operator,
                new HierarchyScript.TextNode(bag.Add(op.Text))),
              // CondType.
              new HierarchyScript.PropNode(CircuitElementOperatorIdString.PropName.CondType,
                TranslateCondType(op.CondType)),
              // ArgSpec.
              new HierarchyScript.PropNode(CircuitElementOperatorIdString.PropName.Args,
                TranslateArgSpec(op.ArgSpecs))
            );
        }

        /// <summary>
        /// Mirrors the contact translation property for property; only the object name cl differs.
        /// </summary>
        private HierarchyScript.ObjNode TranslateCircuitElementCoilOperatorArg(CircuitElementCoilOperatorArg op, HierarchyScript.StringBag bag)
        {
            // Coil.
            return new HierarchyScript.ObjNode(
              CircuitElementOperatorIdString.ObjName.Coil,
              // 演算子.
              new HierarchyScript.PropNode(CircuitElementOperatorIdString.PropName.Operator,
                new HierarchyScript.TextNode(bag.Add(op.Text))),
              // コイルの種類.
              new HierarchyScript.PropNode(CircuitElementOperatorIdString.PropName.CondType,
                TranslateCondType(op.CondType)),
              // 実引数.
              new HierarchyScript.PropNode(CircuitElementOperatorIdString.PropName.Args,
                TranslateArgSpec(op.ArgSpecs))
            );
        }

        // コイルの種類.
        private HierarchyScript.Node TranslateCondType(Mileria.GXW3.Domain.Managed.Mil.MilCondType milCondType)
        {
            // Both helpers forward to the one MilOperatorToIdStringTranslator created with this
            // instance, so every call shares it.
            return op2is.TranslateCondType(milCondType);
        }

        // 実引数.
        private HierarchyScript.Node TranslateArgSpec(Mileria.GXW3.Domain.Managed.Mil.MilArgSpec[] milArgSpec)
        {
            return op2is.TranslateArgSpec(milArgSpec);
        }

        // Mil pointer.
        private Mileria.GXW3.Utility.Managed.Translator.Mil.MilOperatorToIdStringTranslator op2is =
            new Mileria.GXW3.Utility.Managed.Translator.Mil.MilOperatorToIdStringTranslator();
    }
}
