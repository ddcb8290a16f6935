using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using System;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    #region AutoCorrectToken class

    /// <summary>
    /// Represents an automatically corrected token.
    /// </summary>
    internal class AutoCorrectToken : MergableToken
    {
        public string TokenText { get; private set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="AutoCorrectToken"/> class.
        /// </summary>
        /// <param name="startOffset">The absolute document start offset of the token.</param>
        /// <param name="length">The length of the token.</param>
        /// <param name="startPosition">A TextPosition indicating the beginning document position of the token.</param>
        /// <param name="endPosition">A TextPosition indicating the ending document position of the token.</param>
        /// <param name="lexerFlags">The MergableLexerFlags for this token.</param>
        /// <param name="lexicalState">The ILexicalState object that defined the token.</param>
        /// <param name="lexerData">The IMergableTokenLexerData object containing custom data from the lexer.</param>
        internal AutoCorrectToken(int startOffset, int length, TextPosition startPosition, TextPosition endPosition, MergableLexerFlags lexerFlags, ILexicalState lexicalState, IMergableTokenLexerData lexerData, string tokentext) : base(startOffset, length, startPosition, endPosition, lexerFlags, lexicalState, lexerData)
        {
            TokenText = tokentext;
        }

        /// <summary>
        /// Gets the case-corrected token text.
        /// </summary>
        /// <value>The case-corrected token text.</value>
        /// <remarks>Returns <see langword="null"/> if no correction is pending.</remarks>
        public override string AutoCaseCorrectText
        {
            // Returning null means no correction; otherwise the text returned replaces the token.
            get
            {
                // This assumes the token came from STLexer; a token produced by any other lexer
                // makes Lexer null here and throws.
                STLexer Lexer = base.Lexer as STLexer;
                STDynamicSyntaxLanguage Language = Lexer.Language; 
                // Text that is already upper case under the language's own rule needs no change;
                // checking this first skips the device-name lookup.
                if (Language.ToUpper(TokenText) == TokenText)
                    return null;

                // Only device names are upper-cased, so other identifiers keep the case the user
                // typed.
                if(!Language.IsDeveiceString(TokenText))
                    return null;
                return Language.ToUpper(TokenText);
            }
        }
    }
    #endregion
}
