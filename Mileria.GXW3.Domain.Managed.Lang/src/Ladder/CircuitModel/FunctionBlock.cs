/*
 * Wraps a FunctionBlockDef as a Pou, together with its instance variable. The instance goes into
 * one of two fields depending on whether it is a Label, and the Instance setter keeps at most one
 * of them set. Equality and hashing use only the definition, so blocks with different instances
 * compare equal.
 */
using System;
using Mileria.GXW3.Domain.Managed;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
    public class FunctionBlock : Pou
    {
        private const String OperatorName = "fb";
        public Variable vInstance;
        public Label lInstance;

        public FunctionBlockDef FunctionBlockDef
        {
            get { return PouDef as FunctionBlockDef; }
        }

        /// <summary>
        /// The getter prefers the Label field. Setting a non-Label clears that field, so assigning
        /// null leaves both fields null.
        /// </summary>
        public Variable Instance
        {
            get
            {
                if (lInstance == null)
                {
                    return vInstance;
                }
                return lInstance;
            }
            set
            {
                if (value is Label)
                {
                    lInstance = value as Label;
                    vInstance = null;
                }
                else
                {
                    vInstance = value;
                    lInstance = null;
                }
            }
        }

        public FunctionBlock(FunctionBlockDef def, Label instance) : base(def)
        {
            Instance = instance;
        }

        public FunctionBlock(FunctionBlockDef def, ArrayMember instance) : base(def)
        {
            Instance = instance;
        }

        public override int GetHashCode()
        {
            return FunctionBlockDef.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            FunctionBlock fb = obj as FunctionBlock;
            return fb != null && FunctionBlockDef.Equals(fb.FunctionBlockDef);
        }

        /// <summary>
        /// Instance must be set, or this throws.
        /// </summary>
        public override string ToString()
        {
            return PouDef.ToString() + Instance.ToString();
        }
    }
}
