/*
 * Wraps a FunctionDef as a function call placed in the ladder grid. Identity, hashing and text all
 * come from the definition. TranslateToUndefined builds a new call over a name-only copy of the
 * definition and marks it as not defined.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    public class Function : Pou
    {
        public const int ReturnId = -1;

        private const string OperatorName = "fun";

        public FunctionDef FunctionDef { get { return PouDef as FunctionDef; } }

        public bool BDefined { get; set; }

        public Function(FunctionDef def)
            : base(def)
        {
            BDefined = true;
        }

        public Function(FunctionDef def, bool bDefined)
            : base(def)
        {
            BDefined = bDefined;
        }

        public override int GetHashCode()
        {
            return FunctionDef.GetHashCode();
        }

        /// <summary>
        /// Two calls are equal when their definitions are equal; the BDefined flag plays no part.
        /// </summary>
        public override bool Equals(object obj)
        {
            Function other = obj as Function;

            return other != null && FunctionDef.Equals(other.FunctionDef);
        }

        public override string ToString()
        {
            return FunctionDef.ToString();
        }

        public Function TranslateToUndefined(AbstractLabelDatabase db)
        {
            FunctionDef newDef = FunctionDef.TranslateToUndefinedDef(db);

            return new Function(newDef, false);
        }
    }
}
