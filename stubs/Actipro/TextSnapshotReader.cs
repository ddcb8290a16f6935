// Stands in for Actipro SyntaxEditor's snapshot reader: walks a snapshot's tokens (from the document
// language's lexer) and characters forwards and backwards from an offset.
using System;
using System.Collections.Generic;
using ActiproSoftware.Text.Lexing;

namespace ActiproSoftware.Text.Implementation
{
    /// <summary>
    /// Answers every token question from one token list fixed at construction (the snapshot's own
    /// tokens, or those a derived reader passes in). It finds the token at the offset by binary
    /// search and the one before it by a backward scan. Offset is clamped to 0..length, so
    /// assigning past the text lands at its end, and character reads at either end give '\0'
    /// without moving.
    /// </summary>
    public class TextSnapshotReader : ITextSnapshotReader
    {
        private readonly ITextSnapshot snapshot;
        private readonly IList<IToken> tokens;
        private int offset;
        public TextSnapshotReader(TextSnapshot snapshot, int offset) : this(snapshot, snapshot.Tokens, offset) { }
        /// <summary>A reader over tokens of the snapshot's text made by another lexer.</summary>
        protected TextSnapshotReader(ITextSnapshot snapshot, IList<IToken> tokens, int offset) { this.snapshot = snapshot; this.tokens = tokens; Offset = offset; }
        public ITextSnapshot Snapshot => snapshot;
        public ISyntaxLanguage Language => (snapshot.Document as ICodeDocument)?.Language;
        public ITextBufferReader BufferReader => new StringBufferReader(snapshot.Text) { Offset = offset };
        public int Offset { get => offset; set => offset = Math.Max(0, Math.Min(value, snapshot.Length)); }
        public TextPosition Position { get => snapshot.OffsetToPosition(offset); set => Offset = snapshot.PositionToOffset(value); }

        /// <summary>Index of the token holding the offset (-1 at the end of the snapshot).</summary>
        private int Index
        {
            get
            {
                int lo = 0, hi = tokens.Count - 1;
                while (lo <= hi)
                {
                    int mid = (lo + hi) / 2;
                    var t = tokens[mid];
                    if (offset < t.StartOffset) hi = mid - 1; else if (offset >= t.EndOffset) lo = mid + 1; else return mid;
                }
                return -1;
            }
        }
        private int IndexBefore { get { for (int i = tokens.Count - 1; i >= 0; i--) if (tokens[i].StartOffset < offset) return i; return -1; } }

        /// <summary>The token holding the offset; at the end of the snapshot the last one (an empty default token when it has none).</summary>
        public IToken Token { get { int i = Index; return i >= 0 ? tokens[i] : offset < snapshot.Length ? null : tokens.Count > 0 ? tokens[tokens.Count - 1] : new Lexing.Implementation.SimpleToken(offset, 0, 0, "Default", null); } }
        public string TokenText { get { var t = Token; return t == null ? "" : snapshot.GetSubstring(t.StartOffset, t.Length); } }
        public ITextSnapshotLine SnapshotLine => snapshot.Lines[snapshot.OffsetToPosition(offset).Line];
        public bool IsAtSnapshotStart => offset == 0;
        public bool IsAtSnapshotEnd => offset >= snapshot.Length;
        public bool IsAtEnd => IsAtSnapshotEnd;
        public bool IsAtTokenStart { get { var t = Token; return t != null && t.StartOffset == offset; } }
        public char Character => PeekCharacter();
        public char PeekCharacter() => offset < snapshot.Length ? snapshot[offset] : '\0';
        public char PeekCharacterReverse() => offset > 0 ? snapshot[offset - 1] : '\0';
        public char ReadCharacter() { var c = PeekCharacter(); if (offset < snapshot.Length) offset++; return c; }
        public char ReadCharacterReverse() { var c = PeekCharacterReverse(); if (offset > 0) offset--; return c; }
        public string PeekText(int length) => snapshot.GetSubstring(offset, length);
        public string PeekTextReverse(int length) { int s = Math.Max(0, offset - length); return snapshot.GetSubstring(s, offset - s); }
        public string ReadText(int length) { var t = PeekText(length); offset += t.Length; return t; }
        public string ReadTextReverse(int length) { var t = PeekTextReverse(length); offset -= t.Length; return t; }
        public IToken PeekToken() => Token;
        public IToken PeekTokenReverse() { int i = IndexBefore; return i < 0 ? null : tokens[i]; }
        public IToken ReadToken() { var t = Token; if (t != null) offset = t.EndOffset; return t; }
        public IToken ReadTokenReverse() { int i = IndexBefore; if (i < 0) return null; offset = tokens[i].StartOffset; return tokens[i]; }
        public bool GoToCurrentTokenStart() { var t = Token; if (t == null) return false; offset = t.StartOffset; return true; }
        public bool GoToNextToken() => GoToNextToken(1);
        public bool GoToNextToken(int count)
        {
            for (int n = 0; n < count; n++)
            {
                int i = Index;
                if (i < 0 || i + 1 >= tokens.Count) { offset = snapshot.Length; return false; }
                offset = tokens[i + 1].StartOffset;
            }
            return true;
        }
        public bool GoToPreviousToken() => GoToPreviousToken(1);
        public bool GoToPreviousToken(int count)
        {
            for (int n = 0; n < count; n++)
            {
                int i = Index;
                if (i < 0) i = tokens.Count;
                if (i - 1 < 0) { offset = 0; return false; }
                offset = tokens[i - 1].StartOffset;
            }
            return true;
        }
        public bool GoToNextMatchingTokenById(int endTokenId) => GoToNextMatchingTokenById(-1, endTokenId);
        /// <summary>Moves to the end token that closes the current nesting level, skipping nested start/end pairs.</summary>
        public bool GoToNextMatchingTokenById(int startTokenId, int endTokenId)
        {
            int depth = 0, save = offset;
            while (GoToNextToken())
            {
                var t = Token;
                if (t == null) break;
                if (t.Id == startTokenId) depth++;
                else if (t.Id == endTokenId) { if (depth == 0) return true; depth--; }
            }
            offset = save;
            return false;
        }
        public bool GoToPreviousMatchingTokenById(int startTokenId) => GoToPreviousMatchingTokenById(-1, startTokenId);
        public bool GoToPreviousMatchingTokenById(int endTokenId, int startTokenId)
        {
            int depth = 0, save = offset;
            while (GoToPreviousToken())
            {
                var t = Token;
                if (t.Id == endTokenId) depth++;
                else if (t.Id == startTokenId) { if (depth == 0) return true; depth--; }
                if (offset == 0) break;
            }
            offset = save;
            return false;
        }
        public bool GoToSnapshotStart() { offset = 0; return true; }
        public bool GoToSnapshotEnd() { offset = snapshot.Length; return true; }
    }
}
