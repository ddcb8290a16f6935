/*
 * Pairs a ladder Variable with an optional Note. Two holders are equal only when both parts match,
 * with null matching only null, while the hash uses just the Variable, so holders differing only
 * in Note share a hash.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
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
                // Each part is checked on its own: null equals only null, otherwise its Equals
                // decides.
                return ((Variable == null && vh.Variable == null) || (Variable != null && vh.Variable != null && Variable.Equals(vh.Variable))) &&
                    ((Note == null && vh.Note == null) || (Note != null && vh.Note != null && Note.Equals(vh.Note)));
            }
            return false;
        }

        public override string ToString()
        {
            if (Variable == null)
            {
                // Without a Variable, the Note's text follows a leading space; with neither, the
                // result is an empty string.
                return (Note == null ? "" : " " + Note.ToString());
            }
            else
            {
                // A set Variable hides the Note from the text.
                return Variable.ToString();
            }
        }
    }
}
