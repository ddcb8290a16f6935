/*
 * Drives the ST parameter-info popup from three editor events: typed text, pending text changes
 * and caret moves. Typing "(", ")" or "," scans tokens backwards through STBracketsReader to find
 * the opening token of the enclosing call, and ShowParameterInfoCore then opens a fresh
 * STParameterInfoSession. That session's content provider holds the function name, the text range
 * where the popup stays valid and the parameter index. CalcParameterIndex picks that index by
 * counting comma tokens back to the opening token. The isParameterInfoUpdated field makes the
 * selection handler skip the next caret move after this class has itself set the index.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    /// <summary>
    /// Implements the editor's text-change and selection-change sink interfaces explicitly, and
    /// each notification is forwarded to the protected handler for that event.
    /// </summary>
    public class STParameterInfoProvider : ParameterInfoProviderBase, IEditorDocumentTextChangeEventSink, IEditorViewSelectionChangeEventSink
    {
        public STParameterInfoProvider() : base("ST")
        {

        }

        void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
        {
            this.OnDocumentTextChanged(editor, e);
        }

        void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e)
        {
            this.OnDocumentTextChanging(editor, e);
        }

        void IEditorViewSelectionChangeEventSink.NotifySelectionChanged(IEditorView view, EditorViewSelectionEventArgs e)
        {
            this.OnViewSelectionChanged(view, e);
        }

        #region OnDocumentTextChanged
        protected void OnDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
        {
            // Events already handled by another sink, or arriving without an editor or arguments,
            // are ignored.
            if ((editor == null) || (e == null) || e.Handled)
            {
                return;
            }

            // Only edits made through the active view count, so changes coming from another source
            // do not open or close the popup.
            if (!ReferenceEquals(e.TextChange.Source, editor.ActiveView))
            {
                return;
            }

            STParameterInfoSession session = editor.ActiveView.SyntaxEditor.IntelliPrompt.Sessions[IntelliPromptSessionTypes.ParameterInfo] as STParameterInfoSession;
            // A session open in a different view of the same editor is left alone.
            if ((session != null) && session.IsOpen && !object.ReferenceEquals(editor.ActiveView, session.View))
            {
                return;
            }

            IToken token = null;
            string typedText = e.TypedText;
            // Only changes that carry typed text are acted on; a null TypedText ends the handler.
            if (typedText == null)
            {
                return;
            }

            if (typedText == "(")
            {
                // A caret at offset 0 or 1 leaves no room for a function name before the typed
                // character, so nothing is shown.
                if (1 >= editor.ActiveView.Selection.CaretOffset)
                {
                    return;
                }
                token = editor.ActiveView.GetReader().Token;
                // Continues only when the token at the caret is in lexical state 1; in any other
                // state the popup is untouched.
                if ((token == null) || (1 != token.LexicalStateId))
                {
                    return;
                }
                // The caret sits just after the typed "(", so its offset becomes the start of the
                // argument region.
                this.ShowParameterInfoCore(editor, editor.ActiveView.Selection.CaretOffset);
            }
            else if (typedText == ")")
            {
                if (1 >= editor.ActiveView.Selection.CaretOffset)
                {
                    return;
                }
                token = editor.ActiveView.GetReader().Token;
                if ((token == null) || (1 != token.LexicalStateId))
                {
                    return;
                }
                // Re-scans back to the nearest unclosed opening token; in A(B(x) the typed ")"
                // pairs with B's opening token and is skipped, so A's popup is shown. If no
                // function is found, an open session closes.
                if (!this.ShowIntelliPromptParameterInfo(editor))
                {
                    if ((session != null) && session.IsOpen)
                    {
                        session.Close(true);
                    }
                }
            }
            else if (typedText == "*")
            {
                if (1 >= editor.ActiveView.Selection.CaretOffset)
                {
                    return;
                }
                ITextSnapshotReader reader = editor.Document.CurrentSnapshot.GetReader(editor.ActiveView.Selection.CaretOffset);
                STDynamicSyntaxLanguage language = ((ICodeDocument)(editor.Document)).Language as STDynamicSyntaxLanguage;
                language.GoToPreviousNonWhitespaceToken(reader);
                // When the previous non-whitespace token has id 85, any open session closes.
                if ((85 == reader.Token.Id) && (session != null && session.IsOpen))
                {
                    session.Close(true);
                }
            }
            else if (typedText == ",")
            {
                // With no session open, a comma tries to open one for the enclosing call, just as
                // ")" does.
                if (((session == null) || !session.IsOpen) && (1 < editor.ActiveView.Selection.CaretOffset))
                {
                    token = editor.ActiveView.GetReader().Token;
                    if ((token == null) || (1 != token.LexicalStateId))
                    {
                        return;
                    }
                    this.ShowIntelliPromptParameterInfo(editor);
                    return;
                }
                if (1 < editor.ActiveView.Selection.CaretOffset)
                {
                    // Set before the index changes so the caret move caused by this same edit does
                    // not trigger a second recalculation in OnViewSelectionChanged.
                    this.isParameterInfoUpdated = true;
                    STParameterInfoContentProvider contentProvider = session.Items[0].ContentProvider as STParameterInfoContentProvider;
                    int index = this.CalcParameterIndex(editor.ActiveView.SyntaxEditor, contentProvider.GetValidTextRange(editor.ActiveView.CurrentSnapshot));
                    int? parameterIndex = contentProvider.ParameterIndex;
                    int num2 = index;
                    // True when the stored index is null or differs from the new one; e.g. stored
                    // 1, new 2 refreshes the popup, while stored 2, new 2 does nothing.
                    if ((((parameterIndex.GetValueOrDefault() == num2) && parameterIndex.HasValue) ? false : true))
                    {
                        contentProvider.ParameterIndex = new int?(index);
                        session.Refresh();
                    }
                }
            }
        }
        #endregion

        #region OnDocumentTextChanging
        protected void OnDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e)
        {
            // Auto-correct edits, such as the case correction AutoCorrectToken supplies, must not
            // close the popup.
            if (TextChangeTypes.AutoCorrect == e.TextChange.Type)
            {
                return;
            }

            STParameterInfoSession session = editor.IntelliPrompt.Sessions[IntelliPromptSessionTypes.ParameterInfo] as STParameterInfoSession;
            if ((session != null) && session.IsOpen)
            {
                STParameterInfoContentProvider contentProvider = session.Items[0].ContentProvider as STParameterInfoContentProvider;
                if (contentProvider != null)
                {
                    TextRange validTextRange = contentProvider.GetValidTextRange(e.OldSnapshot);
                    // Any operation starting before the valid range in the old snapshot closes the
                    // session. With the range starting at 10, an edit at offset 4 closes it, while
                    // an edit at 12 keeps it open.
                    foreach (ITextChangeOperation operation in e.TextChange.Operations)
                    {
                        if (validTextRange.StartOffset > operation.StartOffset)
                        {
                            session.Close(true);
                            return;
                        }
                    }
                }
            }
        }
        #endregion

        #region OnViewSelectionChanged
        protected void OnViewSelectionChanged(IEditorView view, EditorViewSelectionEventArgs e)
        {
            // Consumes the flag set by the comma path or ShowParameterInfoCore, skipping exactly
            // one selection change.
            if (this.isParameterInfoUpdated)
            {
                this.isParameterInfoUpdated = false;
                return;
            }

            if (view == null)
            {
                return;
            }

            STParameterInfoSession session = view.SyntaxEditor.IntelliPrompt.Sessions[IntelliPromptSessionTypes.ParameterInfo] as STParameterInfoSession;
            if ((session != null) && session.IsOpen)
            {
                if (!ReferenceEquals(view, session.View))
                {
                    return;
                }

                STParameterInfoContentProvider contentProvider = session.Items[0].ContentProvider as STParameterInfoContentProvider;

                TextRange validTextRange = contentProvider.GetValidTextRange(view.CurrentSnapshot);
                // Closes when the selection end leaves the valid range. The exception is a range
                // marked as running past the document end while the selection sits at the
                // document's last offset.
                if ((!validTextRange.Contains(e.View.Selection.EndOffset) &&
                    (!contentProvider.ValidTextRangeToDocumentEndFlag || (view.CurrentSnapshot.TextRange.EndOffset != e.View.Selection.EndOffset))))
                {
                    session.Close(true);
                    return;
                }

                // The index is recomputed for every caret move inside the range, and the popup
                // refreshes only when it changes.
                int index = this.CalcParameterIndex(view.SyntaxEditor, contentProvider.GetValidTextRange(view.CurrentSnapshot));
                int? parameterIndex = contentProvider.ParameterIndex;
                int num2 = index;
                if ((((parameterIndex.GetValueOrDefault() == num2) && parameterIndex.HasValue) ? false : true))
                {
                    contentProvider.ParameterIndex = new int?(index);
                    session.Refresh();
                }
            }
        }
        #endregion

        #region RequestSession
        /// <summary>
        /// Every view may host a session; this provider never refuses one.
        /// </summary>
        public override bool RequestSession(IEditorView view)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Reads tokens backwards from the caret toward offset 0, adding one per comma token (61).
        /// A 48 or 50 jumps back to its matching 47 or 49, so commas inside such pairs are not
        /// counted. An unmatched 49, or a 47 inside the valid range, resets the count to 0 and
        /// scanning goes on. A 47 before the range start ends the scan. Example: F(a, G(b, c), |
        /// yields 2.
        /// </summary>
        public int CalcParameterIndex(SyntaxEditor syntaxEditor, TextRange validTextRange)
        {
            IEditorView View = syntaxEditor.ActiveView;
            int beginningOffset = 0;
            int iParameterIndex = 0;

            // The matching-token jumps below are made through STBracketsReader, which wraps the
            // buffer reader at the caret.
            ITextSnapshotReader reverseReader = new STBracketsReader(View.CurrentSnapshot, View.CurrentSnapshot.GetReader(View.Selection.CaretOffset).BufferReader);
            reverseReader.GoToCurrentTokenStart();
            bool bStopFlag = false;

            while (!bStopFlag && (reverseReader.Offset > beginningOffset))
            {
                IToken token1 = reverseReader.ReadTokenReverse();
                switch (token1.Id )
                {
                    case 48:
                        reverseReader.GoToPreviousMatchingTokenById(48, 47);
                        break;

                    case 50:
                        reverseReader.GoToPreviousMatchingTokenById(50, 49);
                        break;

                    case 49:
                        iParameterIndex = 0;
                        break;

                    case 47:
                        // The range starts just after the call's opening token, so reaching that
                        // token puts the reader offset before the range start.
                        if( validTextRange.StartOffset > reverseReader.Offset)
                        {
                            bStopFlag = true;
                        }
                        else
                        {
                            iParameterIndex = 0;
                        }
                        break;

                    case 61: //Comma
                        iParameterIndex++;
                        break;

                    default:
                        break;

                }
            }
            return iParameterIndex;
        }

        #region Private Methods
        /// <summary>
        /// Finds the nearest 47 not closed by a later 48 and opens the popup at its end offset;
        /// returns false when the scan reaches offset 0 without one. Pairs of 50 and 49 are not
        /// skipped here.
        /// </summary>
        private bool ShowIntelliPromptParameterInfo(SyntaxEditor syntaxEditor)
        {
            int minOffset = 0;
            IEditorView View = syntaxEditor.ActiveView;
            int endOffset = -1;

            ITextSnapshotReader reverseReader = new STBracketsReader(View.CurrentSnapshot, View.CurrentSnapshot.GetReader(View.Selection.CaretOffset).BufferReader);
            reverseReader.GoToCurrentTokenStart();
            bool stopFlag = false;

            while (reverseReader.Offset > minOffset)
            {
                IToken token1 = reverseReader.ReadTokenReverse();
                switch (token1.Id )
                {
                    case 48:
                        reverseReader.GoToPreviousMatchingTokenById(48, 47);
                        break;

                    case 47:
                        endOffset = token1.EndOffset;
                        stopFlag = true;
                        break;
                    default:
                        break;
                }
                if (stopFlag)
                    break;
            }
            if (endOffset == -1)
            {
                return false;
            }
            return this.ShowParameterInfoCore(syntaxEditor, endOffset);
        }
        /// <summary>
        /// Any existing session is closed first, even when the checks below then fail and no new
        /// session opens.
        /// </summary>
        private bool ShowParameterInfoCore(SyntaxEditor syntaxEditor, int offset)
        {
            IEditorView view = syntaxEditor.ActiveView;
            STDynamicSyntaxLanguage language = (syntaxEditor.Document as ICodeDocument).Language as STDynamicSyntaxLanguage;

            STParameterInfoSession session = syntaxEditor.IntelliPrompt.Sessions[IntelliPromptSessionTypes.ParameterInfo] as STParameterInfoSession;
            if (session != null)
            {
                session.Close(true);
            }

            session = new STParameterInfoSession();
            session.Items.Add(new SignatureItem(new STParameterInfoContentProvider(syntaxEditor.ActiveView)));
            STParameterInfoContentProvider contentProvider = session.Items[0].ContentProvider as STParameterInfoContentProvider;



            ITextSnapshotReader reader = syntaxEditor.Document.CurrentSnapshot.GetReader(offset);
            if (!reader.IsAtTokenStart)
            {
                reader.GoToCurrentTokenStart();
            }

            // The token just before the offset must be 47, and the one before that must pass
            // IsFbFunName; its text becomes the function name.
            language.GoToPreviousNonWhitespaceOrCommentToken(reader);
            if (reader.Token.Id != 47)  //BraceStart
                return false;

            language.GoToPreviousNonWhitespaceOrCommentToken(reader);
            if (!language.IsFbFunName(reader))
                return false;

            //get function name
            string functionName = reader.TokenText;

            //construct a parentheses reader
            reader = new STBracketsReader(syntaxEditor.Document.CurrentSnapshot, reader.BufferReader);

            //defines the valid range of the parameter info session.
            TextRange validTextRange = new TextRange(offset);

            // Starts on the opening token itself, one before the offset, and searches forward for
            // its matching 48; if found, the range ends one past that token's offset.
            reader.Offset = offset - 1;
            if (reader.GoToNextMatchingTokenById(47, 48))
            {
                validTextRange = new TextRange(offset, reader.Offset + 1);
            }
            else
            {
                // For an unclosed call the range runs to one past the end of the offset's line.
                // The flag is set when that passes the snapshot length: a 40-character snapshot
                // whose last line ends at 40 gives end 41, so the flag is true.
                int index = syntaxEditor.Document.CurrentSnapshot.Lines.IndexOf(offset);
                validTextRange = new TextRange(offset, Math.Max(offset, syntaxEditor.Document.CurrentSnapshot.Lines[index].EndOffset) + 1);
                contentProvider.ValidTextRangeToDocumentEndFlag = syntaxEditor.Document.CurrentSnapshot.Length < validTextRange.EndOffset;
            }

            //Prepare Content Provider
            contentProvider.FunctionName = functionName;
            contentProvider.ValidTextRange = new TextSnapshotRange(syntaxEditor.Document.CurrentSnapshot, validTextRange);
            contentProvider.ParameterIndex = new int?(this.CalcParameterIndex(view.SyntaxEditor, validTextRange));

            // The session opening moves no caret itself, but this keeps the next selection change
            // from recalculating the index just set.
            this.isParameterInfoUpdated = true;

            TextPosition caretPosition = view.Selection.CaretPosition;
            TextPosition position2 = new TextPosition(caretPosition.Line, view.OffsetToPosition(validTextRange.StartOffset).Character,false);
            offset = view.PositionToOffset(position2);
            session.Open(view, new TextRange(offset));
            return true;
        }

        #endregion

        #region Fields
        /// <summary>
        /// Set when this class updates the parameter index itself; OnViewSelectionChanged clears it
        /// and skips one update.
        /// </summary>
        private bool isParameterInfoUpdated;
        #endregion
    }
}
