/*
 * Each argument pairs a local label with optional content. PouVariableArg keeps its variable and
 * note together in one VariableHolder: Variable and Note read through it and give null while no
 * holder is set. PouCircuitBlockArg carries only the label.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
    public abstract class PouArg
    {
        public Label LocalLabel { get; private set; }

        public PouArg(Label label)
        {
            // ToString calls this label, so a null label makes ToString throw.
            LocalLabel = label;
        }

        public override string ToString()
        {
            return LocalLabel.ToString();
        }
    }


    public class PouVariableArg : PouArg
    {
        public VariableHolder VariableHolder { get; set; }
        /// <summary>
        /// Setting the variable replaces the holder with one that has no note, so any note is
        /// dropped.
        /// </summary>
        public Variable Variable
        {
            get
            {
                if (VariableHolder != null)
                {
                    return VariableHolder.Variable;
                }
                return null;
            }
            set
            {
                VariableHolder = new VariableHolder(value, null);
            }
        }
        public Note Note
        {
            // There is no setter, so a note arrives only through a holder assigned to
            // VariableHolder.
            get
            {
                if (VariableHolder != null)
                {
                    return VariableHolder.Note;
                }
                return null;
            }
        }

        public PouVariableArg(Label label) : base(label)
        {
        }

        public override string ToString()
        {
            // With no holder the result is the label followed by a trailing space.
            return base.ToString() + " " + (VariableHolder == null ? "" : VariableHolder.ToString());
        }
    }


    public class PouCircuitBlockArg : PouArg
    {
        public PouCircuitBlockArg(Label label) : base(label)
        {
        }
    }
}
