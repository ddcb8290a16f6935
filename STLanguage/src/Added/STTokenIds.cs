/*
 * Gives STLexer's token and state numbers names under several vocabularies. STLexerToken and
 * STLexerState are the base numbering, counted from 1 in declaration order. STTokenKey,
 * STReservedWordsTokenTypes and STTokenId each restate some of those numbers under other names, so
 * every alias of a token is the same integer and the tables can be compared with one another.
 * STTokenId alone adds ids the lexer never emits, 100 to 106, and as ITokenIdProvider it turns an
 * id back into a name. STLexerToken's members must stay in the lexer's order, because one
 * insertion shifts every later id in all these tables at once.
 */
using System;
using ActiproSoftware.Text.Lexing;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    /// <summary>
    /// Token ids of STLexer, numbered in the order the lexer declares its pattern groups and its
    /// states' default tokens (the numbers STAutoFomatReader and STStructureMatcher use directly).
    /// </summary>
    public enum STLexerToken
    {
        /// <summary>
        /// Whitespace is 1 and each later member counts on, so SemiColon is 3, IfReservedWord 4,
        /// EndRepeatReservedWord 13, Identifier 46 and the last, IECMultiLineCommentEnd, 86; no
        /// member is 0.
        /// </summary>
        Whitespace = 1, LineTerminator, SemiColon,
        IfReservedWord, WhileReservedWord, CaseReservedWord, ForReservedWord, RepeatReservedWord,
        EndIfReservedWord, EndWhileReservedWord, EndCaseReservedWord, EndForReservedWord, EndRepeatReservedWord,
        ReservedWordThen, ReservedWordElsif, ReservedWordElse, ReservedWordOf, ReservedWordTo, ReservedWordBy,
        ReservedWordDo, ReservedWordUntil, ReservedWordExit, ReservedWordReturn, ReservedWordTrue, ReservedWordFalse,
        OperatorNot, OperatorXor, OperatorOr, OperatorAnd, OperatorMod,
        GlobalLabel, LocalLabel, Device,
        ConstantTime, ConstantKdevice, ConstantHdevice, ConstantEdevice,
        Addition, Subtraction,
        ConstantRealNumber, ConstantInteger2Number, ConstantInteger8Number, ConstantInteger16Number, ConstantInteger10Number,
        Template, Identifier,
        OpenParenthesis, CloseParenthesis, OpenSquareBrace, CloseSquareBrace,
        Assignment, Output, Equality, Inequality, Power, Multiplication, Division, Range, ComparisonOperator,
        PunctuationColon, PunctuationComma, PunctuationDot,
        CharacterDefault, CharacterStart, CharacterEnd, CharacterEscapedCharacter,
        StringDefault, StringStart, StringEnd, StringEscapedCharacter,
        /// <summary>
        /// Each lexical state owns a run that opens with its Default token: Character 63 to 66,
        /// String 67 to 70, single-line comment 71 to 77, multi-line comment 78 to 83 and the IEC
        /// comment 84 to 86.
        /// </summary>
        CommentDefault, CommentStart, CommentEnd, CommentDelimiter, CommentWhitespace, CommentLineTerminator, CommentWord,
        MultiLineCommentDefault, MultiLineCommentStart, MultiLineCommentEnd, MultiLineCommentWhitespace, MultiLineCommentLineTerminator, MultiLineCommentWord,
        IECMultiLineCommentDefault, IECMultiLineCommentStart, IECMultiLineCommentEnd,
    }

    /// <summary>Lexical state ids of STLexer (the default state is 1).</summary>
    public enum STLexerState
    {
        /// <summary>
        /// Default is 1 and the rest follow, so IECMultiLineComment is 6.
        /// </summary>
        Default = 1, Character, String, Comment, MultiLineComment, IECMultiLineComment,
    }

    /// <summary>Ids of the tokens read back from the lexers: identifiers, TO, and the block keywords and
    /// comments STAutoFomatReader reports (a whole comment is reported as its text token).</summary>
    public enum STTokenKey
    {
        /// <summary>
        /// Each key equals the STLexerToken of the same keyword, so IF is 4 and END_REPEAT is 13,
        /// and a token id read from a lexer can be cast to this enum directly.
        /// </summary>
        STIF = STLexerToken.IfReservedWord, STWHILE = STLexerToken.WhileReservedWord, STCASE = STLexerToken.CaseReservedWord,
        STFOR = STLexerToken.ForReservedWord, STREPEAT = STLexerToken.RepeatReservedWord,
        STEND_IF = STLexerToken.EndIfReservedWord, STEND_WHILE = STLexerToken.EndWhileReservedWord, STEND_CASE = STLexerToken.EndCaseReservedWord,
        STEND_FOR = STLexerToken.EndForReservedWord, STEND_REPEAT = STLexerToken.EndRepeatReservedWord,
        ReservedWordTo = STLexerToken.ReservedWordTo,
        Identifier = STLexerToken.Identifier,
        /// <summary>
        /// STMultiLineComment and STMultiLineCommentText share 78, the lexer's C-style comment, and
        /// the two IEC names share 84, the (* *) comment; a switch cannot list both names of a pair
        /// as cases, and ToString of such a value may give either name.
        /// </summary>
        STMultiLineComment = STLexerToken.MultiLineCommentDefault,
        STMultiLineCommentText = STLexerToken.MultiLineCommentDefault,
        STIECMultiLineComment = STLexerToken.IECMultiLineCommentDefault,
        STIECMultiLineCommentText = STLexerToken.IECMultiLineCommentDefault,
    }

    /// <summary>The block keyword ids STIndentProvider looks for.</summary>
    public static class STReservedWordsTokenTypes
    {
        /// <summary>
        /// As consts, these numbers are copied into each calling assembly when it is compiled, so
        /// callers must be rebuilt after STLexerToken changes; WhiteSpace is 1 and the ten block
        /// keywords are 4 to 13.
        /// </summary>
        public const int WhiteSpace = (int)STLexerToken.Whitespace;
        public const int IfReservedWord = (int)STLexerToken.IfReservedWord;
        public const int WhileReservedWord = (int)STLexerToken.WhileReservedWord;
        public const int CaseReservedWord = (int)STLexerToken.CaseReservedWord;
        public const int ForReservedWord = (int)STLexerToken.ForReservedWord;
        public const int RepeatReservedWord = (int)STLexerToken.RepeatReservedWord;
        public const int EndIfReservedWord = (int)STLexerToken.EndIfReservedWord;
        public const int EndWhileReservedWord = (int)STLexerToken.EndWhileReservedWord;
        public const int EndCaseReservedWord = (int)STLexerToken.EndCaseReservedWord;
        public const int EndForReservedWord = (int)STLexerToken.EndForReservedWord;
        public const int EndRepeatReservedWord = (int)STLexerToken.EndRepeatReservedWord;
    }

    /// <summary>Lexical state id provider of the auto-format lexer.</summary>
    public class STLexicalStateId
    {
        public const int Default = (int)STLexerState.Default;
        /// <summary>The state's key ("Default", "Comment", ...).</summary>
        public string GetKey(int id)
        {
            // Enum.IsDefined checks the id against STLexerState, so 1 gives "Default", 4 gives
            // "Comment", and 0 or 7 gives null rather than a number string, unlike
            // STTokenId.GetKey.
            return System.Enum.IsDefined(typeof(STLexerState), id) ? ((STLexerState)id).ToString() : null;
        }
    }

    /// <summary>
    /// Token ids as the grammar and the language service name them. They are STLexer's ids (the
    /// parser reads STLexer's tokens), under the grammar's names (Rw...) and the editor's names
    /// (OpenRound, CloseSquare, ...). In IEC ST '...' is a STRING and "..." a WSTRING, and (* *)
    /// the multi-line comment ("/* */" is the C-style one). Ids STLexer never produces
    /// (pragmas, angle brackets, array dimensions) get numbers of their own.
    /// </summary>
    public class STTokenId : ITokenIdProvider
    {
        /// <summary>
        /// Each pair, such as RwIf and If or Comma and ArgumentDelimiter, is one number under two
        /// names; code may test either name, but a switch can list only one of them.
        /// </summary>
        public const int Whitespace = (int)STLexerToken.Whitespace;
        public const int Newline = (int)STLexerToken.LineTerminator;
        public const int RwSemicoron = (int)STLexerToken.SemiColon;
        public const int RwIf = (int)STLexerToken.IfReservedWord, If = RwIf;
        public const int RwWhile = (int)STLexerToken.WhileReservedWord, While = RwWhile;
        public const int RwCase = (int)STLexerToken.CaseReservedWord, Case = RwCase;
        public const int RwFor = (int)STLexerToken.ForReservedWord, For = RwFor;
        public const int RwRepeat = (int)STLexerToken.RepeatReservedWord, Repeat = RwRepeat;
        public const int RwEnd_If = (int)STLexerToken.EndIfReservedWord;
        public const int RwEnd_While = (int)STLexerToken.EndWhileReservedWord;
        public const int RwEnd_Case = (int)STLexerToken.EndCaseReservedWord;
        public const int RwEnd_For = (int)STLexerToken.EndForReservedWord;
        public const int RwEnd_Repeat = (int)STLexerToken.EndRepeatReservedWord;
        public const int RwThen = (int)STLexerToken.ReservedWordThen;
        public const int RwElsif = (int)STLexerToken.ReservedWordElsif, ElseIf = RwElsif;
        public const int RwElse = (int)STLexerToken.ReservedWordElse, Else = RwElse;
        public const int RwOf = (int)STLexerToken.ReservedWordOf;
        public const int RwTo = (int)STLexerToken.ReservedWordTo;
        public const int RwBy = (int)STLexerToken.ReservedWordBy;
        public const int RwDo = (int)STLexerToken.ReservedWordDo;
        public const int RwUntil = (int)STLexerToken.ReservedWordUntil;
        public const int RwExit = (int)STLexerToken.ReservedWordExit, Exit = RwExit;
        public const int RwReturn = (int)STLexerToken.ReservedWordReturn, Return = RwReturn;
        public const int RwTrue = (int)STLexerToken.ReservedWordTrue;
        public const int RwFalse = (int)STLexerToken.ReservedWordFalse;
        public const int RwNot = (int)STLexerToken.OperatorNot, Not = RwNot;
        public const int RwXor = (int)STLexerToken.OperatorXor, Xor = RwXor;
        public const int RwOr = (int)STLexerToken.OperatorOr, Or = RwOr;
        /// <summary>
        /// LogicSymbol is only AND's id, 29; OR and XOR keep their own ids, 28 and 27.
        /// </summary>
        public const int RwAnd = (int)STLexerToken.OperatorAnd, LogicSymbol = RwAnd;
        public const int RwMod = (int)STLexerToken.OperatorMod, Mod = RwMod;
        /// <summary>
        /// Time, IntegerK, IntegerH and RealExponent are the lexer's constant tokens 34 to 37,
        /// mapped one to one in that order.
        /// </summary>
        public const int Time = (int)STLexerToken.ConstantTime;
        public const int IntegerK = (int)STLexerToken.ConstantKdevice;
        public const int IntegerH = (int)STLexerToken.ConstantHdevice;
        public const int RealExponent = (int)STLexerToken.ConstantEdevice;
        public const int Add = (int)STLexerToken.Addition, Plus = Add;
        public const int Subtract = (int)STLexerToken.Subtraction, Minus = Subtract;
        public const int Real = (int)STLexerToken.ConstantRealNumber;
        public const int IntegerBinary = (int)STLexerToken.ConstantInteger2Number;
        public const int IntegerOctal = (int)STLexerToken.ConstantInteger8Number;
        public const int IntegerHex = (int)STLexerToken.ConstantInteger16Number;
        public const int Integer = (int)STLexerToken.ConstantInteger10Number;
        public const int Template = (int)STLexerToken.Template;
        public const int Identifier = (int)STLexerToken.Identifier;
        public const int OpenParenthesis = (int)STLexerToken.OpenParenthesis, OpenRound = OpenParenthesis;
        public const int CloseParenthesis = (int)STLexerToken.CloseParenthesis, CloseRound = CloseParenthesis;
        public const int OpenSquareBrace = (int)STLexerToken.OpenSquareBrace, OpenSquare = OpenSquareBrace;
        public const int ClosSquareBrace = (int)STLexerToken.CloseSquareBrace, CloseSquare = ClosSquareBrace;
        public const int Assignment = (int)STLexerToken.Assignment;
        public const int AssignmentOutput = (int)STLexerToken.Output, OutputAssignment = AssignmentOutput;
        public const int Equality = (int)STLexerToken.Equality, Equal = Equality;
        public const int Inequality = (int)STLexerToken.Inequality, NotEqual = Inequality;
        public const int Power = (int)STLexerToken.Power;
        public const int Multiply = (int)STLexerToken.Multiplication, Asterisk = Multiply;
        public const int Divide = (int)STLexerToken.Division, Slash = Divide;
        public const int RangeAccess = (int)STLexerToken.Range;
        /// <summary>
        /// Relational is a single id, 59, for the operators the lexer groups as ComparisonOperator,
        /// while = and &lt;&gt; keep their own ids, 53 and 54; a test for any comparison must check
        /// all three.
        /// </summary>
        public const int Relational = (int)STLexerToken.ComparisonOperator, CompareSymbol = Relational;
        public const int Colon = (int)STLexerToken.PunctuationColon;
        public const int Comma = (int)STLexerToken.PunctuationComma, ArgumentDelimiter = Comma;
        public const int Dot = (int)STLexerToken.PunctuationDot;
        /// <summary>
        /// The string names here follow IEC ST, not the lexer. StringText and its delimiters are
        /// the lexer's Character tokens 63 to 66 ('...'), and WideStringText and its delimiters are
        /// the lexer's String tokens 67 to 70 ("..."). So StringDefault here is the wide string's
        /// text, not StringText.
        /// </summary>
        public const int CharacterDefault = (int)STLexerToken.CharacterDefault, StringText = CharacterDefault;
        public const int CharacterStart = (int)STLexerToken.CharacterStart, StringStartDelimiter = CharacterStart;
        public const int CharacterEnd = (int)STLexerToken.CharacterEnd, StringEndDelimiter = CharacterEnd;
        public const int CharacterEscapedCharacter = (int)STLexerToken.CharacterEscapedCharacter, StringEscape = CharacterEscapedCharacter;
        public const int StringDefault = (int)STLexerToken.StringDefault, WideStringText = StringDefault;
        public const int StringStart = (int)STLexerToken.StringStart, WideStringStartDelimiter = StringStart;
        public const int StringEnd = (int)STLexerToken.StringEnd, WideStringEndDelimiter = StringEnd;
        public const int StringEscapedCharacter = (int)STLexerToken.StringEscapedCharacter, WideStringEscape = StringEscapedCharacter;
        /// <summary>
        /// Only the single-line comment's text, start and whitespace ids get names here; its end,
        /// delimiter, line terminator and word tokens (73, 74, 76, 77) have no STTokenId name.
        /// </summary>
        public const int SingleLineCommentText = (int)STLexerToken.CommentDefault;
        public const int SingleLineCommentStartDelimiter = (int)STLexerToken.CommentStart;
        public const int SingleLineCommentWhitespace = (int)STLexerToken.CommentWhitespace;
        /// <summary>
        /// The names are swapped against the lexer's. CStyleComment ids are the lexer's
        /// MultiLineComment tokens 78 to 82, while the MultiLineComment ids below are its
        /// IECMultiLineComment tokens 84 to 86. The lexer's MultiLineCommentWord, 83, has no name
        /// here.
        /// </summary>
        public const int CStyleCommentText = (int)STLexerToken.MultiLineCommentDefault;
        public const int CStyleCommentStartDelimiter = (int)STLexerToken.MultiLineCommentStart;
        public const int CStyleCommentEndDelimiter = (int)STLexerToken.MultiLineCommentEnd;
        public const int CStyleCommentWhitespace = (int)STLexerToken.MultiLineCommentWhitespace;
        public const int CStyleCommentLineTerminator = (int)STLexerToken.MultiLineCommentLineTerminator;
        public const int MultiLineCommentText = (int)STLexerToken.IECMultiLineCommentDefault;
        public const int MultiLineCommentStartDelimiter = (int)STLexerToken.IECMultiLineCommentStart;
        public const int MultiLineCommentEndDelimiter = (int)STLexerToken.IECMultiLineCommentEnd;
        /// <summary>
        /// These seven take 100 to 106, clear of STLexerToken's highest value, 86; a new
        /// STLexerToken member must stay below 100 or it would share a number with one of them.
        /// </summary>
        public const int MultiLineCommentWhitespace = 100;
        public const int MultiLineCommentLineTerminator = 101;
        public const int PragmaStartDelimiter = 102;
        public const int PragmaText = 103;
        public const int PragmaEndDelimiter = 104;
        public const int CloseAngle = 105;
        public const int ArrayDimension = 106;

        /// <summary>
        /// The range runs from 1 to 106 and takes in the unused gap 87 to 99, so ContainsId(90) is
        /// true although no token has that id.
        /// </summary>
        public int MinId => Whitespace;
        public int MaxId => ArrayDimension;
        public bool ContainsId(int id) => id >= MinId && id <= MaxId;
        /// <summary>
        /// A lexer id gives its STLexerToken member name, so RwIf (4) gives "IfReservedWord", never
        /// "RwIf"; an id with no member, such as 90 or 100, gives its digits, "100"; GetDescription
        /// returns the same text.
        /// </summary>
        public string GetKey(int id) => Enum.IsDefined(typeof(STLexerToken), id) ? ((STLexerToken)id).ToString() : id.ToString();
        public string GetDescription(int id) => GetKey(id);
    }
}
