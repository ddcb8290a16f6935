// Written from its callers: the marks the circuit input parsers and checkers (CommandParser,
// ExpertEditChecker) look for in the typed text: ";" a statement or note, ";;" a device comment,
// "*" before a program name, and the full-width space read as a plain one.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common
{
    internal partial class EditorCommon
    {
        /// <summary>ステートメント・ノートの記号</summary>
        public const string Symbol_SEMICOLON = ";";

        /// <summary>デバイスコメントの記号</summary>
        public const string Symbol_SEMICOLON2 = ";;";

        /// <summary>プログラム名の前の記号</summary>
        public const string Symbol_ASTERISK = "*";

        /// <summary>半角スペース</summary>
        public const string Symbol_SPACE = " ";

        /// <summary>全角スペース</summary>
        public const string Symbol_EmSPACE = "\u3000";
    }
}
