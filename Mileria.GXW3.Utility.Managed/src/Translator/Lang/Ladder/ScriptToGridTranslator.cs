/*
 * Strips an optional V1: prefix from script text and forwards translation, traceability
 * translation and deserialization to one IdStringToGridTranslator. That inner translator is built
 * from the databases and context given to the constructor and reused for every call on this
 * instance. Text without the prefix is forwarded unchanged.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    public class ScriptToGridTranslator
    {
        private IdStringToGridTranslator _s2gV1;
        
        private AbstractLabelDatabase Ldb;
        private AbstractFunctionBlockDatabase FBdb;
        private AbstractFunctionDatabase FUNdb;
        private TranslatorContext Context;

        /// <summary>
        /// Creates the inner translator on first access only; later calls, including
        /// IsGenericFunFb, share that instance and any state it keeps.
        /// </summary>
        private IdStringToGridTranslator s2gV1
        {
            get
            {
                if(_s2gV1 == null)
                {
                    _s2gV1 = new IdStringToGridTranslator(Ldb, FBdb, FUNdb, Context);
                }

                return _s2gV1;
            }
        }

        public ScriptToGridTranslator(AbstractLabelDatabase ldb, AbstractFunctionBlockDatabase fbdb, AbstractFunctionDatabase fundb, TranslatorContext context)
        {
            Ldb = ldb;
            FBdb = fbdb;
            FUNdb = fundb;
            Context = context;
        }

        public LadderBlockGrid Translate(Id id, String s,  String szRootName)
        {
            // Translate passes the whole string with a start offset, 3 for V1: and otherwise 0,
            // while the other methods pass a substring; "V1:abc" goes in unchanged with offset 3.
            if (s.StartsWith("V1:"))
            {
                return s2gV1.Translate(id, s, szRootName, "V1:".Length);
            }
            return s2gV1.Translate(id, s, szRootName, 0);
        }

        public LadderBlockGrid TraceabilityIdTranslate(Id id, String s, PouDef scriptdef)
        {
            if (s.StartsWith("V1:"))
            {
                return s2gV1.TraceabilityIdTranslate(id, s.Substring("V1:".Length), scriptdef);
            }
            return s2gV1.TraceabilityIdTranslate(id, s, scriptdef);
        }

        public HierarchyScript.ObjNode ScriptDeserialize(String script)
        {
            if (script.StartsWith("V1:"))
            {
                return s2gV1.ScriptDeserialize(script.Substring("V1:".Length));
            }
            return s2gV1.ScriptDeserialize(script);
        }

        public bool IsGenericFunFb()
        {
            return s2gV1.IsGenericFunFb();
        }
    }
}
