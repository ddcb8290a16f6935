/*
 * A cell keyed "Variable" that keeps its variable and note in a VariableHolder. Variable and Note
 * read through the holder and give null when there is none, and setting either one creates a
 * holder if it is missing; equality and hash delegate to the holder.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class VariableCell : LadderCellBase
    {
        internal static string Name = "Variable";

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
                if (VariableHolder == null)
                {
                    // With no holder, setting Variable creates one with a null note; a later Note
                    // set then updates that same holder instead of replacing it.
                    VariableHolder = new VariableHolder(value, null);
                }
                else
                {
                    VariableHolder.Variable = value;
                }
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
            set
            {
                if (VariableHolder == null)
                {
                    // This mirrors the Variable setter: it creates a holder with a null variable,
                    // and a later Variable set keeps the note.
                    VariableHolder = new VariableHolder(null, value);
                }
                else
                {
                    VariableHolder.Note = value;
                }
            }
        }

        public VariableHolder VariableHolder
        {
            get;
            set;
        }

        public VariableCell(Variable value)
        {
            Key = Name;
            // Always creates a holder, so a cell built from a variable starts with a non-null
            // holder even when the variable is null.
            VariableHolder = new VariableHolder(value, null);
        }

        public VariableCell(VariableHolder vh)
        {
            Key = Name;
            // The holder is stored as given; if it is null, Variable and Note return null, but
            // GetHashCode and Equals throw.
            VariableHolder = vh;
        }

        public override int GetHashCode()
        {
            return VariableHolder.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            VariableCell other = obj as VariableCell;
            // Compares holders only, so two cells are equal exactly when their holders are equal.
            return other != null &&
                VariableHolder.Equals(other.VariableHolder);
        }
    }
}
