/*
 * Parses device text with a GOLD grammar table and reshapes terminal tokens before the parser sees
 * them. Init wraps the supplied tokenizer in a PreStringTokenizer whose read hook,
 * TokenReadHandler, splits combined terminals. When the compile option asks for upper-case device
 * names, the hook also retypes names containing lower-case letters. Enqueue then renames any
 * KetaSpec_IntLiteral token that reaches it to KetaSpec. The constructor stores the option before
 * calling Init, so Option is set before any token is read.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Device
{
    using com.calitha.goldparser;
    using System;
    using Mileria.GXW3.Domain;
    using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Parser;
    using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Tokenizer;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.Library;

    public class Parser: ExtendDFA_SecondaryParser
    {
        protected CompileOption Option;

        public Parser(CompileOption Option)
        {
            this.Option = Option;

            this.Init(StaticReader<GXW3STDevice_StaticReader>.Reader);
        }

        private PreStringTokenizer pre_tokenizer;

        /// <summary>
        /// Sets the hook before passing the wrapper to base.Init, so the base only ever holds the
        /// hooked tokenizer.
        /// </summary>
        protected override void Init(CGTReader reader, IStringTokenizer tokenizer)
        {
            pre_tokenizer = new PreStringTokenizer(tokenizer, reader.Symbols);
            pre_tokenizer.OnTokenRead = TokenReadHandler;

            base.Init(reader, pre_tokenizer);
        }

        public override void Parse(string source)
        {
            base.Parse(source);
        }

        /// <summary>
        /// Retypes a KetaSpec_IntLiteral token to KetaSpec with the same text and location before
        /// queuing; every other token is queued as is.
        /// </summary>
        protected override void Enqueue(TerminalToken token)
        {
            if((SymbolConstants)token.Symbol.Id == SymbolConstants.SYMBOL_KetaSpec_IntLiteral) {
                token = NewToken(token, SymbolConstants.SYMBOL_KetaSpec);
            }

            base.Enqueue(token);
        }

        /// <summary>
        /// Keeps text and location and swaps only the symbol, looked up by id in the grammar's
        /// symbol table; the as cast yields null if that symbol is not a terminal.
        /// </summary>
        private TerminalToken NewToken(TerminalToken token, SymbolConstants symbol)
        {
            return new TerminalToken(Symbols.Get((int)symbol) as SymbolTerminal, token.Text, token.Location);
        }

        /// <summary>
        /// Each combined terminal below goes to the pre-tokenizer's SeparateToken or
        /// SeparateTokenSuffix with fixed counts and a target symbol, and the handler returns null
        /// instead of the token; other tokens are returned, possibly retyped.
        /// </summary>
        private TerminalToken TokenReadHandler(ExtendStringTokenizer tokenizer, TerminalToken token)
        {
            switch((SymbolConstants)token.Symbol.Id) {
                case SymbolConstants.SYMBOL_BitSpec_HexDigit:
                    this.pre_tokenizer.SeparateToken(token, 1, 2, (int)SymbolConstants.SYMBOL_HexDigit);
                    return null;
                case SymbolConstants.SYMBOL_DeviceNameH_HexDigit1:
                    this.pre_tokenizer.SeparateToken(token, 1, 8, (int)SymbolConstants.SYMBOL_HexDigit);
                    return null;
                case SymbolConstants.SYMBOL_DeviceNameH_HexDigit2:
                    this.pre_tokenizer.SeparateToken(token, 2, 8, (int)SymbolConstants.SYMBOL_HexDigit);
                    return null;
                case SymbolConstants.SYMBOL_DeviceNameH_HexDigit3:
                    this.pre_tokenizer.SeparateToken(token, 3, 8, (int)SymbolConstants.SYMBOL_HexDigit);
                    return null;
                case SymbolConstants.SYMBOL_IntelliDevice_HexDigit:
                    this.pre_tokenizer.SeparateToken(token, 1, 23, (int)SymbolConstants.SYMBOL_HexDigit);
                    return null;
                case SymbolConstants.SYMBOL_KetaSpec_IntLiteral:
                    this.pre_tokenizer.SeparateToken(token, 1, 27, (int)SymbolConstants.SYMBOL_IntLiteral);
                    return null;
                case SymbolConstants.SYMBOL_IntDevice_IntLiteral:
                    this.pre_tokenizer.SeparateToken(token, 1, 21, (int)SymbolConstants.SYMBOL_IntLiteral);
                    return null;
                case SymbolConstants.SYMBOL_HexDevice_HexDigit:
                    this.pre_tokenizer.SeparateToken(token, 1, 13, (int)SymbolConstants.SYMBOL_HexDigit);
                    return null;
                case SymbolConstants.SYMBOL_RealDevice_RealNumber:
                    this.pre_tokenizer.SeparateToken(token, 1, 31, (int)SymbolConstants.SYMBOL_RealNumber);
                    return null;
                case SymbolConstants.SYMBOL_RealDevice_RealNumberE:
                    this.pre_tokenizer.SeparateToken(token, 1, 31, (int)SymbolConstants.SYMBOL_RealNumberE);
                    return null;
                case SymbolConstants.SYMBOL_IndexRegisterEx1_IntLiteral_YEN:
                    this.pre_tokenizer.SeparateToken(token, 1, 17, (int)SymbolConstants.SYMBOL_YEN);
                    return null;
                case SymbolConstants.SYMBOL_IndexRegisterEx2_IntLiteral_YEN:
                    this.pre_tokenizer.SeparateToken(token, 2, 17, (int)SymbolConstants.SYMBOL_YEN);
                    return null;
                // The only case that uses the suffix variant, with EOF as the target symbol.
                case SymbolConstants.SYMBOL_IntLiteral_YEN:
                    this.pre_tokenizer.SeparateTokenSuffix(token, 1, 25, (int)SymbolConstants.SYMBOL_EOF);
                    return null;
                case SymbolConstants.SYMBOL_COLON_DeviceType:
                    this.pre_tokenizer.SeparateToken(token, 1, 5, (int)SymbolConstants.SYMBOL_DeviceType);
                    return null;

                // KetaSpec text that is not all upper case becomes KetaSpecLoCase rather than an
                // error.
                case SymbolConstants.SYMBOL_KetaSpec:
                    if(this.Option.DeviceNameUpperCase) {
                        return CheckUpperCase(token, SymbolConstants.SYMBOL_KetaSpecLoCase);
                    }
                    break;
                // Under the upper-case option, a device name with any lower-case letter becomes an
                // ERROR token: d100 upper-cases to D100, which differs, while D100 compares equal
                // and passes unchanged.
                case SymbolConstants.SYMBOL_DeviceName:
                case SymbolConstants.SYMBOL_DeviceNameH:
                case SymbolConstants.SYMBOL_IndexRegister:
                case SymbolConstants.SYMBOL_IntDevice:
                case SymbolConstants.SYMBOL_IntelliDevice:
                case SymbolConstants.SYMBOL_NetworkDevice:
                case SymbolConstants.SYMBOL_RealDevice:
                    if(this.Option.DeviceNameUpperCase) {
                        return this.CheckUpperCase(token, SymbolConstants.SYMBOL_ERROR);
                    }
                    break;
            }
            return token;
        }

        /// <summary>
        /// Compares the text with its invariant-culture upper-case form, so text without letters,
        /// such as 100, always passes.
        /// </summary>
        private TerminalToken CheckUpperCase(TerminalToken token, SymbolConstants symbol)
        {
            if(token.Text.ToUpperInvariant() == token.Text) {
                return token;
            }
            return NewToken(token, symbol);
        }

        /// <summary>
        /// Names the path of the device grammar table that the constructor obtains through
        /// StaticReader&lt;GXW3STDevice_StaticReader&gt;.Reader.
        /// </summary>
        public class GXW3STDevice_StaticReader: ExtendDFA_StaticReader<GXW3STDevice_StaticReader>
        {
            protected override string Path
            {
                get { return "Parser.Grammar.GXW3_Device.cgt"; }
            }
        }
    }
}
