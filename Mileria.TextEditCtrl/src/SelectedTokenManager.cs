/*
 * Caches the document language's answers for the selected identifier token and the label-comment
 * token, so repeated queries skip the language call. Both caches last until Initialize clears
 * them. Nothing here compares a cached value with the current caret or text, so the caller must
 * call Initialize whenever either can change.
 */
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;

namespace Mileria.TextEditCtrl {
  public class SelectedTokenManager {
    #region [TokenResult]

    /// <summary>
    /// One cached answer; the defaults mean not found, empty text and offset -1.
    /// </summary>
    private class TokenResult {
      public TokenResult() {
        this.Found = false;
        this.TokenText = "";
        this.TokenOffset = -1;
      }

      public bool Found { get; set; }
      public string TokenText { get; set; }
      public int TokenOffset { get; set; }
    }
    #endregion

    private TokenResult getSelectedIdentifierTokenCache;
    private TokenResult getTokenTextForLabelCommentWindowTokenCache;

    public bool GetSelectedIdentifierToken(SyntaxEditor editor, bool merge, ref string token, ref int offset, bool forAutoComplete = false, bool ignoreSubscriptList = true) {
      var language = editor.Document.Language as ILanguage;
      if (language != null) {
        // Caching applies only when merge is true, forAutoComplete is false and
        // ignoreSubscriptList is true. For example, merge true with forAutoComplete true always
        // calls the language and stores nothing.
        bool cacheEnabled = (!merge || forAutoComplete) ? false : ignoreSubscriptList;
        // The caret offset is written before either path; a cache hit then replaces it and token
        // with the stored values.
        offset = editor.ActiveView.Selection.CaretOffset;
        if (cacheEnabled && getSelectedIdentifierTokenCache != null) {
          token = getSelectedIdentifierTokenCache.TokenText;
          offset = getSelectedIdentifierTokenCache.TokenOffset;
          return getSelectedIdentifierTokenCache.Found;
        } else {
          var result = language.GetSelectedIdentifierToken(editor, merge, ref token, ref offset, forAutoComplete, ignoreSubscriptList);
          // Not-found answers are stored too, so a failed lookup keeps coming from the cache until
          // Initialize.
          if (cacheEnabled) {
            getSelectedIdentifierTokenCache = new TokenResult {
              Found = result,
              TokenText = token,
              TokenOffset = offset,
            };
          }
          return result;
        }
      }
      // When the language is not an ILanguage, token and offset are left as the caller passed
      // them.
      return false;
    }

    public bool GetTokenTextForLabelCommentWindow(SyntaxEditor editor, out string token) {
      token = string.Empty;
      var language = editor.Document.Language as ILanguage;
      if (language != null) {
        // No condition guards this cache, so the first token found, even an empty one, is returned
        // with true until Initialize.
        if (getTokenTextForLabelCommentWindowTokenCache != null) {
          token = getTokenTextForLabelCommentWindowTokenCache.TokenText;
          return true;
        }
        token = string.Empty;
        language.GetTokenTextForLabelCommentWindow(editor, out token);
        getTokenTextForLabelCommentWindowTokenCache = new TokenResult {
          TokenText = token
        };
        return true;
      }
      return false;
    }

    /// <summary>
    /// Drops both caches so the next calls ask the language again.
    /// </summary>
    public void Initialize() {
      this.getSelectedIdentifierTokenCache = null;
      this.getTokenTextForLabelCommentWindowTokenCache = null;
    }

  }
}
