/*
 * Defines the abstract node of the parsed IL/MIL statement tree. Each node carries a kind from
 * ObjType, a source line, an ordered successor list and a list of comment strings. Connect appends
 * one successor at a time, while AddComment folds another node's comments and successors into this
 * one. The parser base's Connect chooses between the two using Type and IsSingleLineComment. Both
 * lists start null and are created on first write, so readers must check for null. ToString(int)
 * returns empty here and is virtual for derived printers to extend.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects
{
    /// <summary>
    /// Node of the parsed tree. SuccessorList holds the following statements. The lists are created
    /// lazily and are null until first used.
    /// </summary>
    public abstract class BaseObject
    {
        /// <summary>
        /// Kinds of node. The parser base tests for Comment when it decides whether to merge or
        /// link two nodes, and its CreateNewOperator and CreateFunction pass the kind in.
        /// </summary>
        public enum ObjType
        {
            LD,
            LDN,
            ST,
            STN,
            OUT,
            AND,
            ANDN,
            OR,
            ORN,
            XOR,
            XORN,
            ADD,
            SUB,
            MUL,
            DIV,
            GT,
            GE,
            EQ,
            NE,
            LE,
            LT,
            JMP,
            JMPC,
            JMPCN,
            CAL,
            CALC,
            CALCN,
            RET,
            RETC,
            RETCN,
            ANB,
            ORB,
            NestStartOperator,
            Function,
            FunctionBlock,
            Comment,
            Variable,
            IecAddress,
            MilIdentifier,
            MilFunction,
            Ignore,
            EMPTY_OBJ,
            NilInstruction,
            FUNC_DERIVATIVE,
            LCOMMENT,
            B_COMMENT,
            INPUT_VARIABLE,
            EXFUNC_START
        };

        private ObjType _type;
        private List<BaseObject> _successorList;
        private List<string> _commentList;
        private int _commentLine;
        /// <summary>
        /// The parser base sets this for comment nodes from whether a statement was already
        /// recorded on the comment's line.
        /// </summary>
        private bool isSingleLineComment;
        private int _line;

        

        /// <summary>
        /// Protected, so nodes are built only through subclasses. Type and Line stay writable
        /// afterwards through their setters.
        /// </summary>
        protected BaseObject(ObjType type, int line)
        {
            this.Type = type;
            this.Line = line;
        }

        public int Line
        {
            get { return this._line; }
            set { this._line = value; }
        }

        public ObjType Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        public List<BaseObject> SuccessorList
        {
            get
            {
                return this._successorList;
            }
            set
            {
                this._successorList = value;
            }
        }

        public List<string> CommentList
        {
            get
            {
                return this._commentList;
            }
            set
            {
                this._commentList = value;
            }
        }

        public int CommentLine
        {
            get
            {
                return this._commentLine;
            }
            set
            {
                this._commentLine = value;
            }
        }

        public bool IsSingleLineComment
        {
            get
            {
                return this.isSingleLineComment;
            }

            set
            {
                this.isSingleLineComment = value;
            }
        }


        /// <summary>
        /// Appends in order, which keeps the statement sequence. Adding the same object twice adds
        /// it twice.
        /// </summary>
        public void Connect(BaseObject obj)
        {
            // Because the list is created on first use, a node that never gets a successor keeps
            // SuccessorList at null.
            if (this._successorList == null)
            {
                this._successorList = new List<BaseObject>();
            }

            this._successorList.Add(obj);
        }

        /// <summary>
        /// Moves the comments and successors of another object onto this one. With insertBefore,
        /// the comments are put first. An object with no comments contributes nothing at all, not
        /// even its successors.
        /// </summary>
        public void AddComment(BaseObject commentObject, bool insertBefore)
        {
            if (commentObject != null && commentObject.CommentList != null)
            {
                if (this._commentList == null)
                {
                    this._commentList = new List<string>();
                }
                // With insertBefore, the incoming comments go to index 0, otherwise to the end.
                // For example, if this node holds ["a"] and the other holds ["b","c"], the result
                // is ["b","c","a"] or ["a","b","c"].
                this._commentList.InsertRange(insertBefore ? 0 : this.CommentList.Count(), commentObject.CommentList);

                // Successors are appended after this node's own. The other node's lists are not
                // cleared, so the same successor objects stay reachable from both nodes.
                if (commentObject.SuccessorList != null)
                {
                    if (this._successorList == null)
                    {
                        this._successorList = new List<BaseObject>();
                    }

                    this.SuccessorList.AddRange(commentObject.SuccessorList);
                }
            }
        }

        /// <summary>
        /// An overload that takes an indentation offset, not an override of object.ToString. This
        /// base version ignores offset.
        /// </summary>
        public virtual string ToString(int offset)
        {
            return string.Empty;
        }       
    }
}
