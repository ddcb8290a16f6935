// 232's parse-tree translator (Lang.UserStringToVariableTranslatorImpl.ParseTreeTranslator) dispatches on the
// ST grammar's RuleConstants/SymbolConstants, which are internal here.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Translator.Tests")]
