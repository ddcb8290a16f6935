/*
 * Binds a POU's formal variable (LocalLabel) to what is wired to it: either a variable kept in a
 * VariableHolder, or a circuit block that carries no further data.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    public abstract class PouArg
    {
        public Variable LocalLabel { get; private set; }

        public PouArg(Variable label)
        {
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

            // Assigning replaces the whole holder with a new one built from the value and null, so
            // nothing else the old holder held is carried over.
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

        public PouVariableArg(Variable label)
            : base(label)
        {
        }

        /// <summary>
        /// An unbound argument prints the local label followed by a trailing space.
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + " " + (VariableHolder == null ? "" : VariableHolder.ToString());
        }
    }

    public class PouCircuitBlockArg : PouArg
    {
        public PouCircuitBlockArg(Variable label)
            : base(label)
        {
        }
    }
}
