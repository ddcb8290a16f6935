/*
 * Extends Function with an ordered list of pin-to-variable assignments and appends them to the
 * inherited text when printed. AddValueAssignment creates the list on first use, so a block with
 * no assignments prints exactly as its base Function does.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects
{
    /// <summary>
    /// Function that also records pin assignments, printed as "pin := value".
    /// </summary>
    public class FunctionBlock : Function
    {
        /// <summary>
        /// Pairs a pin name with the Variable bound to it. Both are fixed by the constructor
        /// because the properties have no setters.
        /// </summary>
        public class ValueAssignment
        {
            private string _pinName;
            private Variable _value;

            /// <summary>
            /// tokenLine is accepted but not stored.
            /// </summary>
            public ValueAssignment(string pinName, Variable value, int tokenLine)
            {
                this._pinName = pinName;
                this._value = value;
            }

            public string PinName
            {
                get
                {
                    return this._pinName;
                }
            }

            public Variable Value
            {
                get
                {
                    return this._value;
                }
            }
        }

        /// <summary>
        /// Null until the first AddValueAssignment or the setter. ToString uses null to skip the
        /// whole assignment section.
        /// </summary>
        private List<ValueAssignment> valueAssignmentList;
    
        public FunctionBlock(ObjType type, int line = 0)
            : base(type, line)
        {
        }

        public List<ValueAssignment> ValueAssignmentList
        {
            get
            {
                return this.valueAssignmentList;
            }

            set
            {
                this.valueAssignmentList = value;
            }
        }

        public void AddValueAssignment(ValueAssignment assigment)
        {
            if (this.valueAssignmentList == null)
            {
                this.valueAssignmentList = new List<ValueAssignment>();
            }
            this.valueAssignmentList.Add(assigment);
        }

        public override string ToString(int offset)
        {
            int newOffset = 0;

            string newString = base.ToString(offset);

            if (this.ValueAssignmentList != null)
            {
                // The flag is true after the first item, so every assignment after the first
                // starts on a new line aligned under the first.
                bool firstValueAssignment = false;
                newString += " - value assignment: ";
                // Continuation lines are indented to the length of everything printed so far. If
                // the base text were "F", then "F - value assignment: " has 22 characters, and
                // each later assignment is indented by 22 spaces.
                newOffset = newString.Length;
                foreach (ValueAssignment assignment in this.ValueAssignmentList)
                {
                    if (firstValueAssignment)
                    {
                        // The "\r\n" is written explicitly, so the output uses Windows line breaks
                        // on any platform.
                        newString = newString + "\r\n" + string.Empty.PadLeft(newOffset);
                    }

                    // Each Value is printed with offset 0, so the alignment comes only from the
                    // padding added above.
                    newString = newString + assignment.PinName + " := " + assignment.Value.ToString(0);
                    firstValueAssignment = true;
                }
            }

            return newString;
        }
    }
}
