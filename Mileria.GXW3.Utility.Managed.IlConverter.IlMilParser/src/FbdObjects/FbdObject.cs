/*
 * Represents a node of the function-block tree: a Variable that can also own operand variables and
 * collected comment text. AddVariable moves comments off plain Variable operands onto this node so
 * they print once. ToString prints the node, its operands as an indented block, its comments, and
 * then its successors at the same indentation.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects
{
    public class FbdObject : Variable
    {
        public FbdObject(ObjType type, int line = 0)
            : base(type, line)
        {
            this.Type = type;
        }

        /// <summary>
        /// Creates the list on first use and appends the text; CommentLine keeps only the line of
        /// the most recent comment.
        /// </summary>
        public void AddComment(string comment, int commentline)
        {
            if (this.CommentList == null)
            {
                this.CommentList = new List<string>();
            }

            this.CommentList.Add(comment);
            this.CommentLine = commentline;
        }

        public void AddVariable(Variable fbdObject)
        {
            if (this.VariableList == null)
            {
                this.VariableList = new List<Variable>();
            }

            this.VariableList.Add(fbdObject);
            // This is an exact type test, so Operator, Function and FbdObject operands keep their
            // own comments. When this node has no list yet it takes over the operand's list
            // instance. Nulling the operand's reference afterwards stops the text from printing
            // twice.
            if (fbdObject.GetType() == typeof(Variable))
            {
                if (fbdObject.CommentList != null && this.CommentList != null)
                {
                    this.CommentList.AddRange(fbdObject.CommentList);
                }
                else if (fbdObject.CommentList != null)
                {
                    this.CommentList = fbdObject.CommentList;
                }
                fbdObject.CommentList = null;
            }
            
        }

        public override string ToString(int offset)
        {
            string newString = string.Empty.PadLeft(offset) + "[" + this.Type + "]" + this.Label;
            if (this.VariableList != null)
            {
                newString += " - variables: {";
               
                // Children are indented to the width of the header line. Example: offset 0, Type
                // LD and an empty Label give "[LD] - variables: {", which is 19 characters. Each
                // child therefore starts at column 19 and the closing brace at column 18.
                int nextOffset = newString.Length;
                foreach (Variable child in this.VariableList)
                {
                    newString += "\r\n";
                    newString += child.ToString(nextOffset);
                }

                newString = newString + "\r\n" + string.Empty.PadLeft(nextOffset - 1) + "}";
            }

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
