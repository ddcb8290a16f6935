using System;
using System.Collections.Generic;
using System.Text;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Tagging;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    /// <summary>
    /// A variable (or callee) name as the parser reads it: the observer collects the tokens the
    /// grammar consumes while it is active. The name parts outside subscripts form NonArrayName
    /// ("a.b[i].c" gives "a.b.c"); the whole text is VariableName.
    /// </summary>
    internal class VariableData
    {
        private readonly StringBuilder text = new StringBuilder();
        private readonly List<IToken> nameTokens = new List<IToken>();
        private int depth;
        private int start = -1, end = -1;

        internal VariableData(DocumentEx document, int accessType, int usedType, bool applyContext)
        {
            this.Document = document;
            this.AccessType = accessType;
            this.UsedType = usedType;
            this.ApplyContext = applyContext;
            this.NonArrayNameRanges = new List<Tuple<string, TextRange>>();
        }

        internal DocumentEx Document { get; private set; }
        internal int AccessType { get; private set; }
        internal int UsedType { get; private set; }
        /// <summary>Whether the symbol is looked up with the document and offset as context.</summary>
        internal bool ApplyContext { get; private set; }
        internal int VariableType { get; set; }
        internal ulong ReferenceId { get; set; }
        internal bool IsSafety { get; set; }
        internal string VariableName { get { return text.ToString(); } }
        internal string NonArrayName { get; private set; }
        internal List<Tuple<string, TextRange>> NonArrayNameRanges { get; private set; }
        internal TextRange TextRange { get { return start < 0 ? new TextRange(0) : new TextRange(start, end); } }

        /// <summary>The index key of the first token's position: line in the high 32 bits, character in the low.</summary>
        internal ulong IndexKey
        {
            get
            {
                var position = this.Document.CurrentSnapshot.OffsetToPosition(this.TextRange.StartOffset);
                return (ulong)position.Line << 32 | (ulong)position.Character;
            }
        }

        /// <summary>Whether the value is a template placeholder ("?...?").</summary>
        internal bool IsTemplate { get; private set; }
        /// <summary>Whether the value is more than a variable: anything outside subscripts other than names.</summary>
        internal bool IsExpression { get; private set; }

        internal void Add(string tokenText, IToken token)
        {
            if (token == null) return;
            if (start < 0) { start = token.StartOffset; this.IsTemplate = token.Id == STTokenId.Template; }
            if (depth == 0 && token.Id != STTokenId.Identifier && token.Id != STTokenId.Dot && token.Id != STTokenId.OpenSquareBrace && token.Id != STTokenId.Template) this.IsExpression = true;
            end = token.EndOffset;
            text.Append(tokenText);
            if (token.Id == STTokenId.OpenSquareBrace) depth++;
            else if (token.Id == STTokenId.ClosSquareBrace) depth = Math.Max(0, depth - 1);
            else if (depth == 0)
            {
                this.NonArrayName = (this.NonArrayName ?? "") + tokenText;
                if (token.Id == STTokenId.Identifier)
                {
                    nameTokens.Add(token);
                    int offset = token.StartOffset;
                    foreach (var part in tokenText.Split('.'))
                    {
                        this.NonArrayNameRanges.Add(Tuple.Create(part, new TextRange(offset, offset + part.Length)));
                        offset += part.Length + 1;
                    }
                }
            }
        }

        /// <summary>Colours the name's identifier tokens through the language's token tagger.</summary>
        internal void SetHighlightingStyle(IClassificationType classificationType)
        {
            var language = this.Document == null ? null : this.Document.Language as STDynamicSyntaxLanguage;
            var provider = language == null ? null : language.GetService(typeof(STTokenTaggerProvider)) as STTokenTaggerProvider;
            var tagger = provider == null ? null : provider.GetTagger<IClassificationTag>(this.Document) as STTokenTagger;
            if (tagger == null) return;
            foreach (var token in nameTokens) tagger.Add(this.Document, token.TextRange, classificationType);
        }
    }

    /// <summary>The function or function block whose call is being parsed, with its declared arguments.</summary>
    internal class FbFunInfo
    {
        internal FbFunInfo(VariableData funcVarData, List<Tuple<string, string, string, string, int>> argumentList, ulong argumentLabelId)
        {
            this.FuncVarData = funcVarData;
            this.ArgumentList = argumentList;
            this.ArgumentLabelId = argumentLabelId;
        }
        internal VariableData FuncVarData { get; private set; }
        internal List<Tuple<string, string, string, string, int>> ArgumentList { get; private set; }
        internal ulong ArgumentLabelId { get; private set; }
        internal ulong FuncIndexKey { get { return this.FuncVarData == null ? 0UL : this.FuncVarData.IndexKey; } }
        internal int AnalyzingIndex { get; set; }
        internal string AnalyzingParamLabelClass { get; set; }
        internal VariableData AnalyzingArgumentVarData { get; set; }
        internal VariableData AnalyzingParamVarData { get; set; }
    }

    /// <summary>The index keys one argument of a call reads or writes, and the access its parameter class gives.</summary>
    internal class DataflowArgumentInfo
    {
        internal Dictionary<ulong, bool> ArgumentList = new Dictionary<ulong, bool>();
        internal int m_accessType = SymbolPos.AccessTypes.Unkwoun;

        /// <summary>Input parameters are read, output and in-out ones written, others unknown.</summary>
        internal void Initialize(string parameterClass)
        {
            switch (parameterClass)
            {
                case "VAR_INPUT": m_accessType = SymbolPos.AccessTypes.Read; break;
                case "VAR_OUTPUT":
                case "VAR_OUTPUT_RETAIN":
                case "VAR_IN_OUT": m_accessType = SymbolPos.AccessTypes.Write; break;
                default: m_accessType = SymbolPos.AccessTypes.Unkwoun; break;
            }
        }
    }
}
