using System;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
    public abstract class PouArg
    {
        public Label LocalLabel { get; private set; }

        public PouArg(Label label)
        {
            LocalLabel = label;
        }

        public override string ToString()
        {
            return LocalLabel.ToString();
        }
    }

    /// <summary>
    /// Pairs a variable with an optional note; either may be null.
    /// </summary>
    public class VariableHolder
    {
        public Variable Variable { get; set; }
        public Note Note { get; set; }

        public VariableHolder(Variable v, Note n = null)
        {
            Variable = v;
            Note = n;
        }

        public override int GetHashCode()
        {
            if (Variable != null)
            {
                return Variable.GetHashCode();
            }
            return 0;
        }

        public override bool Equals(object obj)
        {
            VariableHolder vh = obj as VariableHolder;
            if (vh != null)
            {
                return ((Variable == null && vh.Variable == null) || (Variable != null && vh.Variable != null && Variable.Equals(vh.Variable))) &&
                    ((Note == null && vh.Note == null) || (Note != null && vh.Note != null && Note.Equals(vh.Note)));
            }
            return false;
        }

        public override string ToString()
        {
            if (Variable == null)
            {
                // With no variable the text is empty or a leading space and the note.
                return (Note == null ? "" : " " + Note.ToString());
            }
            else
            {
                return Variable.ToString();
            }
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
