/*
 * Wraps a FunctionBlockDef together with the instance variable that a function block call runs
 * against. The instance can be a Variable or a Label, and BDefined is true unless a constructor
 * says otherwise. Equality and hashing look only at the definition, while the text form adds the
 * instance.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    public class FunctionBlock : Pou
    {
        private const string OperatorName = "fb";

        public FunctionBlockDef FunctionBlockDef { get { return PouDef as FunctionBlockDef; } }

        public Variable Instance { get; set; }

        public bool BDefined { get; set; }

        public FunctionBlock(FunctionBlockDef def, Variable instance)
            : base(def)
        {
            Instance = instance;
            BDefined = true;
        }

        public FunctionBlock(FunctionBlockDef def, Label instance)
            : base(def)
        {
            Instance = instance;
            BDefined = true;
        }

        public FunctionBlock(FunctionBlockDef def, Variable instance, bool bDefine)
            : base(def)
        {
            Instance = instance;
            BDefined = bDefine;
        }

        public FunctionBlock(FunctionBlockDef def, Label instance, bool bDefine)
            : base(def)
        {
            Instance = instance;
            BDefined = bDefine;
        }

        public override int GetHashCode()
        {
            return FunctionBlockDef.GetHashCode();
        }

        /// <summary>
        /// Instances are ignored here, so two calls of one definition on different instances
        /// compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            FunctionBlock other = obj as FunctionBlock;

            return other != null && FunctionBlockDef.Equals(other.FunctionBlockDef);
        }

        public override string ToString()
        {
            return PouDef.ToString() + Instance.ToString();
        }

        /// <summary>
        /// Only the definition is translated; the existing instance is reused as it is, and the
        /// result is marked not defined.
        /// </summary>
        public FunctionBlock TranslateToUndefined(AbstractLabelDatabase db)
        {
            FunctionBlockDef newDef = FunctionBlockDef.TranslateToUndefinedDef(db);

            return new FunctionBlock(newDef, Instance, false);
        }
    }
}
