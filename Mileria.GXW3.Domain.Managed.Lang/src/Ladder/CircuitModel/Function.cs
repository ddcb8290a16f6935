/*
 * Wraps a PouDef that is a FunctionDef as a Pou, and hands hashing, equality and text output to
 * that definition.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
    public class Function : Pou
    {
        public const int ReturnId = -1;
        private const String OperatorName = "fun";

        /// <summary>
        /// Null when the PouDef is not a FunctionDef. GetHashCode, Equals and ToString then throw.
        /// </summary>
        public FunctionDef FunctionDef
        {
            get { return PouDef as FunctionDef; }
        }

        public Function(FunctionDef def) : base(def)
        {
        }

        public override int GetHashCode()
        {
            return FunctionDef.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            Function fun = obj as Function;
            return fun != null && FunctionDef.Equals(fun.FunctionDef);
        }

        public override string ToString()
        {
            return FunctionDef.ToString();
        }
    }
}
