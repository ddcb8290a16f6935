using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.Text;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using Mileria.TextEditCtrl;
using Mileria.TextEditCtrl.STLanguage.Parser;
using Mileria.TextEditCtrl.SymbolPos;
using Xunit;

namespace Controls.Tests
{
    /// <summary>
    /// The ST language joined to a document as the editor's host does it: DocumentHolder loads the
    /// parser assembly by name, the host answers label queries, and the semantic parser service
    /// parses the document.
    /// </summary>
    public class STParserTests
    {
        private const string Good =
            "// counts up to ten\n" +
            "count := count + 1;\n" +
            "IF count > 10 THEN\n" +
            "    done := TRUE;\n" +
            "    count := 0;\n" +
            "END_IF;\n" +
            "FOR i := 0 TO 9 BY 1 DO\n" +
            "    count := count + i;\n" +
            "END_FOR;\n";

        private static readonly HashSet<string> Labels = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "count", "done", "i" };

        static STParserTests()
        {
            DocumentHolder.InitializeSymbolPos(new Dictionary<string, int>
            {
                { "SymbolTypes.Device", 1 }, { "SymbolTypes.Function", 2 }, { "SymbolTypes.GlobalLabel", 3 }, { "SymbolTypes.LocalLabel", 4 },
                { "SymbolTypes.NumericConstant", 5 }, { "SymbolTypes.StringConstant", 6 }, { "SymbolTypes.Instruction", 7 },
                { "UsedTypes.Inapplicable", 0 }, { "UsedTypes.Coil", 1 }, { "UsedTypes.Contact", 2 },
                { "AccessTypes.Unkwoun", 0 }, { "AccessTypes.Read", 1 }, { "AccessTypes.Write", 2 }, { "AccessTypes.ReadWrite", 3 },
            });
            TextEditParserService.Start();
        }

        /// <summary>Parses the text and returns the indexing event of the parse.</summary>
        private static IndexingDataChangedEventArgs Parse(DocumentHolder holder)
        {
            IndexingDataChangedEventArgs result = null;
            holder.IndexingDataChanged += (s, e) => result = e;
            TextEditParserService.ReparseNow(holder);
            TextEditParserService.WaitForParse(null, 10000);
            return result;
        }

        private static DocumentHolder Open(string text, ulong elementId, bool withRelations = true)
        {
            var holder = new DocumentHolder(elementId, text, null);
            // a label answers its type and its reference (label id, element count)
            holder.QueryDeviceOrLabel += (s, e) =>
            {
                if (!Labels.Contains(e.Name)) return;
                e.AnswerType = SymbolTypes.LocalLabel;
                e.Relations = withRelations ? new List<Tuple<ulong, int>> { Tuple.Create(7UL, 1) } : null;
            };
            holder.SetConfigFile("STLanguage", t => t.ToUpperInvariant(), (a, b, ignore) => string.Compare(a, b, ignore));
            return holder;
        }

        [Fact]
        public void GoodProgramParsesWithoutErrorsAndIndexesItsLabels()
        {
            var e = Parse(Open(Good, 1));

            Assert.NotNull(e);
            Assert.False(e.HasSyntaxErrors);
            // "count" on line 1 (0-based), column 0: key = line << 32 | column
            var names = e.IndexingData.Values.Cast<Tuple<string, int, int, int, int>>().Select(t => t.Item1).ToList();
            Assert.Contains("count", names);
            Assert.Contains("done", names);
            Assert.True(e.IndexingData.Contains(1UL << 32 | 0UL));
        }

        // A host may answer a label without its references (Relations stays null).
        [Fact]
        public void LabelsAnsweredWithoutReferencesAreStillIndexed()
        {
            var e = Parse(Open(Good, 4, false));

            Assert.NotNull(e);
            Assert.False(e.HasSyntaxErrors);
            var names = e.IndexingData.Values.Cast<Tuple<string, int, int, int, int>>().Select(t => t.Item1).ToList();
            Assert.Contains("count", names);
            Assert.Contains("done", names);
        }

        // Auto-indent asks for the indent of the last line while it holds only blanks.
        [Fact]
        public void IndentOfABlankLastLineIsTheDefault()
        {
            var editor = new SyntaxEditor();
            editor.Document.Language = (STDynamicSyntaxLanguage)Open("", 5).GetAnalyzer();
            editor.Document.SetText("count := 1;\n    ");
            ITextSnapshot snapshot = editor.Document.CurrentSnapshot;
            var indent = System.Threading.Tasks.Task.Run(() => new STIndentProvider().GetIndentAmount(new TextSnapshotOffset(snapshot, snapshot.Length), 4));

            Assert.True(indent.Wait(5000));
            Assert.Equal(4, indent.Result);
        }

        // The host may answer a template query as found but failed (Error set, no template).
        [Fact]
        public void TemplateTheHostFailsToGiveIsReportedAsMissing()
        {
            using (var control = new TextEditCtrl())
            {
                var holder = Open("count := done", 6);
                control.SetDocumentHolder(holder, ViewColumn.Left);
                var language = (STDynamicSyntaxLanguage)holder.GetAnalyzer();
                language.LocalizeTemplate(new Dictionary<string, string>());
                language.QueryTemplate += (s, e) => { e.Found = true; e.Error = true; };
                control.MoveCaret(0, "count := done".Length, ViewColumn.Left);
                string error = "", token = "";

                Assert.False(control.CreateTemplate(ref error, ref token));
                Assert.Equal("NoTemplateCharacter", error);
            }
        }

        [Fact]
        public void MissingParenthesisIsReportedAtTheTokenWhereItWasExpected()
        {
            const string bad = "count := (count + 1;\ndone := TRUE;\n";
            var holder = Open(bad, 2);
            var e = Parse(holder);

            Assert.NotNull(e);
            Assert.True(e.HasSyntaxErrors);

            var language = (STDynamicSyntaxLanguage)holder.GetAnalyzer();
            var messages = new List<string>();
            language.Owner = new Control();
            language.QueryErrorMessage += (s, m) => { messages.Add(m.Key); m.Message = m.Key; };
            var editor = new SyntaxEditor();
            int semicolon = bad.IndexOf(';');
            TextRange at = new TextRange(semicolon, semicolon + 1);
            int target = semicolon;
            string info = language.GetMouseHoverQuickInfo(editor, semicolon, ref target, ref at);
            // the missing ")" is a syntax error at ";"; the expression and the statement around it fail there too
            Assert.Equal(new[] { "Syntax", "Expression", "Statement" }, messages);
            Assert.NotNull(info);

            TextRange elsewhere = new TextRange(bad.IndexOf("done"), bad.IndexOf("done") + 4);
            messages.Clear();
            language.GetMouseHoverQuickInfo(editor, elsewhere.StartOffset, ref target, ref elsewhere);
            Assert.Empty(messages);
        }

        // The ST editor asks for the identifier at the caret whenever it loses focus (its cross
        // reference): at the end of the text it is the last one; an empty body (a new program's)
        // has none.
        [Fact]
        public void IdentifierAtTheCaretIsTheLastOneAtTheEndAndNoneInAnEmptyBody()
        {
            using (var control = new TextEditCtrl())
            {
                foreach (string text in new[] { "count := done", "" })
                {
                    control.SetDocumentHolder(Open(text, 3), ViewColumn.Left);
                    control.MoveCaret(0, text.Length, ViewColumn.Left);
                    string token = "";
                    int offset = 0;
                    Assert.Equal(text != "", control.GetSelectedIdentifierToken(false, ref token, ref offset));
                    Assert.Equal(text == "" ? "" : "done", token);
                }
            }
        }

        // End on a line wider than the editor scrolls it sideways: the caret's character bounds lie inside the editor.
        [Fact]
        public void EndOnALineWiderThanTheEditorKeepsTheCaretInside()
        {
            using (var editor = new SyntaxEditor { Size = new System.Drawing.Size(300, 100) })
            {
                editor.Document.SetText("IF X0 THEN Y0 := TRUE; Y2 := X1; Y3 := X2; Y4 := X3; Y5 := X4; Y6 := X5; Y7 := X6; END_IF; Y1 := ;");
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(editor, new object[] { new KeyEventArgs(Keys.End) });
                var caret = editor.ActiveView.GetCharacterBounds(editor.ActiveView.Selection.CaretPosition);
                Assert.True(editor.ClientRectangle.Contains(caret.Rect), caret.Rect + " in " + editor.ClientRectangle);
            }
        }
    }
}
