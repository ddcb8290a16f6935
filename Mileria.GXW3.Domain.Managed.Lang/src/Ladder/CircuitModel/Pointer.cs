/*
 * Pairs a Variable with an optional PI statement. Equality needs both the Variable and the
 * PIStatement to match, with two nulls counting as a match. The hash uses the Variable alone,
 * which stays consistent because equal pointers always share an equal Variable.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
    public class Pointer
    {
        public Variable Variable { get; set; }
        public PIStatement PIStatement { get; set; }

        /// <summary>
        /// PI文の記憶タイプを返す
        /// </summary>
        public CommentStorageType StatementStorageType
        {
            get
            {
                if (PIStatement != null)
                {
                    return PIStatement.StorageType;
                }
                return CommentStorageType.None;
            }
        }

        public Pointer(Variable variable)
        {
            Variable = variable;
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
            Pointer pointer = obj as Pointer;
            if (pointer != null)
            {
                return ((Variable == null && pointer.Variable == null)
                    || (Variable != null && pointer.Variable != null && Variable.Equals(pointer.Variable)))
                    && ((PIStatement == null && pointer.PIStatement == null)
                    || (PIStatement != null && pointer.PIStatement != null && PIStatement.Equals(pointer.PIStatement)));
            }
            return false;
        }

        /// <summary>
        /// Variable must be set, or this throws.
        /// </summary>
        public override string ToString()
        {
            return Variable.ToString();
        }

        /// <summary>
        /// Checks the runtime type. Labels and instance members give true, a device gives true only
        /// with symbol P or I, and a null Variable gives false.
        /// </summary>
        public bool IsValidPointer()
        {
            if (Variable is AbstractLabel)
            {
                return true;
            }
            if (Variable is AbstractDevice)
            {
                if ((DeviceSymbol.P == (Variable as AbstractDevice).Symbol)
                    || (DeviceSymbol.I == (Variable as AbstractDevice).Symbol))
                {
                    return true;
                }
            }
            if (Variable is InstanceMember)
            {
                return true;
            }
            return false;
        }
    }
}
