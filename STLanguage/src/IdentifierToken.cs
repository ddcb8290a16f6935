using System;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Text.Tagging;

namespace Mileria.TextEditCtrl.STLanguage.Parser {
    /// <summary>
    /// Represents a PLC identifier token.
    /// </summary>
    internal class IdentifierToken : AutoCorrectToken {
        /// <summary>
        /// Initializes a new instance of the IdentifierToken class.
        /// </summary>
        /// <param name="startOffset"> The zero-based offset at which the Range starts.</param>
        /// <param name="length">A TextRange of the specified length starting at the specified position. </param>
        /// <param name="startPosition">A TextPosition that indicates the starting line and character index of the TextRange.</param>
        /// <param name="endPosition">A TextPosition that indicates the ending line and character index of the TextRange.</param>
        /// <param name="lexerFlags">The set of flags that were encountered while lexing the token, and that may affect attempts to merge the token with other tokens that precede or follow it.</param>
        /// <param name="lexicalState">The lexical state being used by the Lexer.</param>
        /// <param name="lexerData">A tuple that contains data specific to the Lexer that the token applies to.</param>
        /// <param name="tokentext">A word.</param>
        internal IdentifierToken(Int32 startOffset,
                                    Int32 length,
                                    TextPosition startPosition,
                                    TextPosition endPosition,
                                    MergableLexerFlags lexerFlags,
                                    ILexicalState lexicalState,
                                    IMergableTokenLexerData lexerData,
                                    string tokentext)
            : base(startOffset,
                    length,
                    startPosition,
                    endPosition,
                    lexerFlags,
                    lexicalState,
                    lexerData,
                    tokentext) {
        }


        /// <summary>
        /// Gets the tokenId.
        /// </summary>
        public override int Id {
            // The id is fixed whatever the text, so the parser sees every instance of this class
            // as an identifier.
            get {
                return (int)STTokenKey.Identifier;
            }
        }

        /// <summary>
        /// Gets the token type key.
        /// </summary>
        override public string Key {
            get {
                return "Identifier";
            }
        }
    }

    
    /// <summary>
    /// Represents a Reserved words(TO) token.
    /// </summary>
    internal class ReservedWordToToken : IdentifierToken {
        /// <summary>
        /// Initializes a new instance of the ReservedWordToToken class.
        /// </summary>
        /// <param name="startOffset"> The zero-based offset at which the Range starts.</param>
        /// <param name="length">A TextRange of the specified length starting at the specified position. </param>
        /// <param name="startPosition">A TextPosition that indicates the starting line and character index of the TextRange.</param>
        /// <param name="endPosition">A TextPosition that indicates the ending line and character index of the TextRange.</param>
        /// <param name="lexerFlags">The set of flags that were encountered while lexing the token, and that may affect attempts to merge the token with other tokens that precede or follow it.</param>
        /// <param name="lexicalState">The lexical state being used by the Lexer.</param>
        /// <param name="lexerData">A tuple that contains data specific to the Lexer that the token applies to.</param>
        /// <param name="tokentext">A word.</param>
        internal ReservedWordToToken(Int32 startOffset,
                                    Int32 length,
                                    TextPosition startPosition,
                                    TextPosition endPosition,
                                    MergableLexerFlags lexerFlags,
                                    ILexicalState lexicalState,
                                    IMergableTokenLexerData lexerData,
                                    string tokentext)
            : base(startOffset,
                    length,
                    startPosition,
                    endPosition,
                    lexerFlags,
                    lexicalState,
                    lexerData,
                    tokentext) {
        }

         /// <summary>
        /// Gets the tokenId.
        /// </summary>
        public override int Id {
            // This word counts as the reserved word TO only where the document's token tagger
            // gives its range a classification; in every other place it stays an identifier. The
            // result can change when the classification changes, so it is not cached.
            get {
                // Assumes the token came from an STLexer; any other lexer makes stLexer null and
                // the next line throws.
                STLexer stLexer = this.Lexer as STLexer;
                DocumentEx document = stLexer.Language.Document as DocumentEx;
                if (document != null) {
                    STTokenTaggerProvider tokenTaggerProvider = stLexer.Language.GetService(typeof(STTokenTaggerProvider)) as STTokenTaggerProvider;
                    if (tokenTaggerProvider != null) {
                        STTokenTagger tagger = tokenTaggerProvider.GetTagger<IClassificationTag>(document) as STTokenTagger;
                        if (tagger != null) {
                            if (tagger.GetClassification(document.CurrentSnapshot, this.TextRange) != null) {
                                return (int)STTokenKey.ReservedWordTo;
                            }
                        }
                    }
                }
                

                // Reached when there is no DocumentEx, no tagger provider, no tagger, or no
                // classification for this range.
                return (int)STTokenKey.Identifier;
            }
        }

        /// <summary>
        /// Gets the token type key.
        /// </summary>
        override public string Key {
            // Must apply the same tests as Id so that the key and the id always agree.
            get {
                STLexer stLexer = this.Lexer as STLexer;
                DocumentEx document = stLexer.Language.Document as DocumentEx;
                if (document != null) {
                    STTokenTaggerProvider tokenTaggerProvider = stLexer.Language.GetService(typeof(STTokenTaggerProvider)) as STTokenTaggerProvider;
                    if (tokenTaggerProvider != null) {
                        STTokenTagger tagger = tokenTaggerProvider.GetTagger<IClassificationTag>(document) as STTokenTagger;
                        if (tagger != null) {
                            if (tagger.GetClassification(document.CurrentSnapshot, this.TextRange) != null) {
                                return "ReservedWordTo";
                            }
                        }
                    }
                }

                return "Identifier";
            }
        }

        /// <summary>
        /// Gets the classification type for this token.
        /// </summary>
        public override IClassificationType ClassificationType {
            get {
                // Null here leaves the highlighting to the tagger that decides TO, not to the
                // token.
                return null;
            }
        }

        /// <summary>
        /// Gets the text used to replace the text for this token if the associated AutoCorrect formatter is enabled and used.
        /// </summary>
        public override string AutoCaseCorrectText {
            // Uses the language's own upper-casing, so it follows the same rules as the language.
            get {
                STLexer stLexer = this.Lexer as STLexer;
                STDynamicSyntaxLanguage curSTLanguage = stLexer.Language;

                // Null tells the auto-correct formatter to leave text that is already upper case,
                // so no edit is made; "to" returns "TO".
                if (curSTLanguage.ToUpper(this.TokenText) == this.TokenText) {
                    return null;
                }

                return curSTLanguage.ToUpper(this.TokenText);
            }
        }
    }
}
