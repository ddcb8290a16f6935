/*
 * Contract a language must meet for this editor. It covers the document it works on, token tests,
 * template creation and localisation, and indexing and relation data taken from parse data. It
 * also covers identifier lookup at the caret or at an offset, and highlighting and parse
 * preparation. It raises QueryDeviceOrLabel and QueryArgumentList for a host to answer, and takes
 * case conversion and comparison as delegates. SelectedTokenManager calls
 * GetSelectedIdentifierToken and GetTokenTextForLabelCommentWindow through this interface and
 * caches their answers.
 */
namespace Mileria.TextEditCtrl {
    using ActiproSoftware.Text;
    using ActiproSoftware.Text.Lexing;
    using ActiproSoftware.Text.Tagging;
    using ActiproSoftware.Text.Tagging.Implementation;
    using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
    using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments;
    using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments.Implementation;
    using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting;
    using System.Collections;
    using System.Collections.Generic;
    using ActiproSoftware.Text.Parsing;
    using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;

    public interface ILanguage {
        ICodeDocument Document { get; set; }
        bool IsCommentOrString(IToken token);
        bool AutoFormatEnabled { get; set; }
        void LocalizeTemplate(Dictionary<string, string> localizer);
        bool CreateTemplate(ref string error, ref string token, SyntaxEditor editor);
        IDictionary GetIndexingData(IParseData parseData);
        IDictionary GetRelationData(IParseData parseData);
        IDictionary GetDataflowRelationData(IParseData parseData);
        /// <summary>
        /// token and offset are both input and output. SelectedTokenManager passes the caret offset
        /// in, and caches the answer only when merge is true, forAutoComplete is false and
        /// ignoreSubscriptList is true.
        /// </summary>
        bool GetSelectedIdentifierToken(SyntaxEditor editor, bool merge, ref string token, ref int offset, bool forAutoComplete = false, bool ignoreSubscriptList = true);               
        void GetTokenTextForLabelCommentWindow(SyntaxEditor syntaxEditor, out string token);
        bool GoToNextNonWhitespaceToken(ITextSnapshotReader stream);
        bool GetIdentifierTokenAndContext(int offset, out string token, out string context, out TextRange range, bool ignoreSubscriptList = true);
        string GetCurrentState(SyntaxEditor editor);
        event QueryDeviceOrLabelEventHandler QueryDeviceOrLabel;
        event QueryArgumentListEventHandler QueryArgumentList;
        SetToUpperDelegate SetToUpper { get; set; }
        SetCompareDelegate SetCompare { get; set; }
        bool GetSelectLabelFuncInfo(SyntaxEditor syntaxEditor, ref int funcOffset, ref string funcName, ref int index, ref ulong labelOffset);
        bool GetToken(SyntaxEditor document, int offset, out string token, out int startOffset);
        bool HasErrors(IParseData ParseData);
        bool IsComment(IToken token);
        bool ErrorDisplayEnabled { get; set; }
        void RegisterHighlightingStyle(IHighlightingStyleRegistry style);
        void PrepareParse(IEditorDocument document);
        void ClearSemanticHighlight(IEditorDocument document);
    }
}
