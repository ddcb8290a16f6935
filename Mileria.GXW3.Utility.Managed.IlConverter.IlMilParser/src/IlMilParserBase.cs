/*
 * Drives the GOLD parsing engine over IL or MIL source and turns each grammar reduction into a
 * node of the function-block tree. CreateParser picks the concrete parser and loads its compiled
 * grammar tables. Parse then loops over engine messages, replacing each reduction with the object
 * from the subclass's CreateNewObject, so parent reductions find finished nodes in their
 * children's Data. On Accept the top object becomes Root. statementLines, filled by the node
 * factories, lets CreateComment tell trailing comments from comments on their own line, and
 * Connect then merges or chains nodes accordingly.
 */
namespace Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser
{
    using System.Collections.Generic;
    using System.IO;
    using Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib;
    using IlMilParser.FbdObjects;

    using P = IlMilParser.Properties;

    public abstract class IlMilParserBase
    {
        /// <summary>
        /// Parser object
        /// </summary>
        protected GOLD.Parser parser = new GOLD.Parser();

        /// <summary>
        /// list of lines with a statement
        /// </summary>
        private Dictionary<int, int> statementLines = new Dictionary<int, int>();

        public enum ParserType
        {
            IL,
            MIL
        }

        public class ParserResult
        {
            public enum ParserResultType
            {
                Ok,
                SyntaxError,
                LexicalError,
                GroupError,
                InternalError,
                UnhandledParserException,
                UnhandledBuilderException,
                ParserFailure,
                BuilderFailure
            }

            /// <summary>
            /// The defaults mean no error; they are overwritten only when CreateResult receives a
            /// token, so otherwise Line and Column stay -1.
            /// </summary>
            public ParserResultType ResultType = ParserResultType.Ok;
            public string CurrentToken = string.Empty;
            public int Line = -1;
            public int Column = -1;
        }

        public BaseObject Root;
        
        public string FailMessage;

        private GidMLibSLib libReader;
        private ParserResult result;
        
        /// <summary>
        /// libReader may be null, in which case MilParser treats every identifier as a variable.
        /// The tables must be loaded before Parse, or the engine reports NotLoadedError.
        /// </summary>
        public static IlMilParserBase CreateParser(ParserType type, GidMLibSLib libReader = null)
        {
            IlMilParserBase parser = type == ParserType.IL ? new IlParser() : new MilParser() as IlMilParserBase;
            parser.libReader = libReader;

            using (MemoryStream data = new MemoryStream(type == ParserType.IL ? P.Resources.BasicGrammar_IL : P.Resources.BasicGrammar_MIL))
            {
                using (BinaryReader reader = new BinaryReader(data))
                {
                    parser.parser.LoadTables(reader);
                }
            }

            return parser;
        }

        protected Dictionary<int, int> StatementLines
        {
            get
            {
                return this.statementLines;
            }
        }

        protected GidMLibSLib LibReader
        {
            get
            {
                return this.libReader;
            }
        }

        public ParserResult Result
        {
            get
            {
                return this.result;
            }
        }

        public bool Parse(TextReader reader)
        {
            bool done = false;
            bool success = false;
            this.result = new ParserResult();

            this.parser.Open(reader);
            // Trimming is off so that reductions with a single child still reach CreateNewObject,
            // whose switch has pass-through cases for them.
            this.parser.TrimReductions = false;
            this.statementLines.Clear();
            this.Root = null;

            do
            {
                switch (this.parser.Parse())
                {
                    case GOLD.ParseMessage.LexicalError:
                        done = true;
                        this.CreateResult(this.parser.CurrentToken(), ParserResult.ParserResultType.LexicalError);
                        break;
                    case GOLD.ParseMessage.SyntaxError:
                        done = true;
                        this.CreateResult(this.parser.CurrentToken(), ParserResult.ParserResultType.SyntaxError);
                        break;
                    case GOLD.ParseMessage.TokenRead:
                        break;
                    case GOLD.ParseMessage.Reduction:
                        this.parser.CurrentReduction =  this.CreateNewObject(this.parser.CurrentReduction as GOLD.Reduction);
                        break;
                    case GOLD.ParseMessage.Accept:
                        this.Root = (BaseObject)this.parser.CurrentReduction;
                        done = true;
                        success = true;
                        break;
                    case GOLD.ParseMessage.InternalError:
                        done = true;
                        this.CreateResult(this.parser.CurrentToken(), ParserResult.ParserResultType.InternalError);
                        break;
                    // No tables are loaded: the loop stops and returns false while Result still
                    // reads Ok, so callers must check the return value.
                    case GOLD.ParseMessage.NotLoadedError:
                        done = true;
                        break;
                    case GOLD.ParseMessage.GroupError:
                        done = true;
                        this.CreateResult(this.parser.CurrentToken(), ParserResult.ParserResultType.GroupError);
                        break;
                }
            } while (!done);

            return success;
        }

        private void CreateResult(GOLD.Token currentToken, ParserResult.ParserResultType errorType)
        {
            if (currentToken != null)
            {
                this.result.CurrentToken = this.parser.CurrentToken().Data.ToString();
                this.result.Line = currentToken.Position().Line + 1;
                this.result.Column = currentToken.Position().Column + 1;
                this.result.ResultType = errorType;
            }
        }

        protected object CreateNewOperator(BaseObject.ObjType type, int line)
        {
            return this.CreateNewOperator(type, string.Empty, line);
        }

        protected object CreateNewOperator(BaseObject.ObjType type, string label, int line)
        {
            // Registering the line here makes a comment reduced later on the same line count as
            // trailing rather than single-line.
            this.statementLines[line] = line;
            return new Operator(type, line){Label = label};
        }

        protected object CreateComment(object comment, int curLine)
        {
            FbdObject fbdObject = new FbdObject(BaseObject.ObjType.Comment, curLine);
            fbdObject.AddComment((string)comment, curLine);
            fbdObject.IsSingleLineComment = !this.statementLines.ContainsKey(curLine);
            return fbdObject;
        }

        protected abstract object CreateNewObject(GOLD.Reduction r);

        protected Function CreateFunction(GOLD.Reduction r)
        {
            return this.CreateFunction(r, BaseObject.ObjType.Function);
        }

        protected Function CreateFunction(GOLD.Reduction r, BaseObject.ObjType type, string name = "")
        {
            int line = r[0].Data is GOLD.Token ? ((GOLD.Token)r[0].Data).Position().Line : r[0].Position().Line;
            this.StatementLines[line] = line;
            Function function = null;
            // An explicit name wins; otherwise the first child's token text, or its Data when it
            // is not a token, is cast to string and becomes TypeName.
            function = new Function(type, line){TypeName = string.IsNullOrEmpty(name) ? (string)(r[0].Data is GOLD.Token ? ((GOLD.Token)r[0].Data).Data : r[0].Data) : name};
            // With two children, the second child's Data holds the operand list; AddVariable moves
            // each plain Variable's comments onto the function.
            if (r.Count() == 2)
            {
                foreach (Variable obj in r[1].Data as List<Variable>)
                {
                    function.AddVariable(obj);
                }
            }

            return function;
        }

        protected BaseObject Connect(object obj1, object obj2)
        {
            BaseObject baseObj1 = obj1 as BaseObject;
            BaseObject baseObj2 = obj2 as BaseObject;
            // If either side is not a BaseObject nothing is linked and obj1 is returned as is, or
            // null when obj1 is not a node.
            if (baseObj1 != null && baseObj2 != null)
            {
                // Two single-line comments are merged, and a comment sharing a line with a
                // statement is attached to the non-comment node before it. Every other pair is
                // chained with BaseObject.Connect.
                if ((baseObj1.IsSingleLineComment && baseObj2.IsSingleLineComment) 
                    || (baseObj1.Type != BaseObject.ObjType.Comment && baseObj2.Type == BaseObject.ObjType.Comment && !baseObj2.IsSingleLineComment))
                {
                    baseObj1.AddComment(baseObj2, false);
                }
                else
                {
                    baseObj1.Connect(baseObj2);
                }
            }

            return baseObj1;
        }
    }
}
