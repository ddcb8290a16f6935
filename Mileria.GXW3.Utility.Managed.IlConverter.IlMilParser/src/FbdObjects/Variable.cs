/*
 * Leaf node of the parsed tree: a typed, labelled item that may hold child Variables and successor
 * links inherited from BaseObject. Its ToString prints the type and label, then the child labels
 * inline, any comment text, and finally each successor on its own line at the same indentation.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects
{
    public class Variable : BaseObject
    {
        private string _label;
        private List<Variable> _variableList;

        public Variable(ObjType type, int line = 0)
            : base(type, line)
        {
            this.Label = string.Empty;
        }

        public string Label
        {
            get
            {
                return this._label;
            }
            set
            {
                this._label = value;
            }
        }

        public List<Variable> VariableList
        {
            get
            {
                return this._variableList;
            }

            set
            {
                this._variableList = value;
            }
        }

        public override string ToString(int offset)
        {
            string newString = string.Empty.PadLeft(offset) + "[" + this.Type + "]" + this.Label;
            if (this.VariableList != null && this.VariableList.Count > 0)
            { 
                newString += "[";

                // first stays false until one label has been written, so commas fall only between
                // labels. For example, children X0 and Y1 print as "[X0,Y1]".
                bool first = false;

                foreach (Variable child in this.VariableList)
                {
                    if (first)
                    {
                        newString += ",";
                    }

                    newString += child.Label;
                    first = true;
                }

                newString += "]";
            }


            // Comment strings are appended back to back with no separator.
            if (this.CommentList != null)
            {
                newString += " - comments:";
                foreach (string comment in this.CommentList)
                {
                    newString += comment;
                }
            }

            if (this.SuccessorList != null)
            {
                foreach (BaseObject child in this.SuccessorList)
                {
                    newString += "\r\n";
                    newString += child.ToString(offset);
                }
            }

            return newString;
        }
    }
}
