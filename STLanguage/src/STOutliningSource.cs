/*
 * Builds collapsible outlining regions for Structured Text IF, WHILE, CASE, FOR and REPEAT blocks
 * and for the two multi-line comment styles. The constructor can seed nodes from parse data, where
 * each entry pairs a range with a token id. UpdateOutliningSourceWithLexical instead rescans a
 * snapshot's tokens and pairs each opening keyword with its matching END_ keyword through
 * per-construct stacks. Both paths use seven static node definitions that InitializeDefinition
 * creates once and every instance then reuses. Blocks or comments that have no closing token
 * become open nodes running from their start onward.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Text.Parsing.LLParser.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.Implementation;
using Mileria.TextEditCtrl.SymbolPos;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Mileria.TextEditCtrl.STLanguage.Parser {
    /// <summary>
    /// An outlining source for structured text code.
    /// </summary>
    internal class STOutliningSource : RangeOutliningSourceBase {
        /// <summary>
        /// These are shared by all instances. Each is created on the first construction and then
        /// kept, so changing one changes outlining for every document.
        /// </summary>
        internal static OutliningNodeDefinition ifDefinition;
        internal static OutliningNodeDefinition whileDefinition;
        internal static OutliningNodeDefinition caseDefinition;
        internal static OutliningNodeDefinition forDefinition;
        internal static OutliningNodeDefinition repeatDefinition;
        internal static OutliningNodeDefinition multiLineCommentDefinition;
        internal static OutliningNodeDefinition iecMultiLineCommentDefinition;

        /// <summary>
        /// Initializes a new instance of the <see cref="STOutliningSource"/> class.
        /// </summary>
        /// <param name="snapshot">The <see cref="ITextSnapshot"/> to which the outlining source applies.</param>
        /// <param name="stParseData">The parse data that holds the outlining data.</param>
        internal STOutliningSource(ITextSnapshot snapshot, STParseData stParseData)
            : base(snapshot) {

            // This must run before the loop below, which hands these definitions to AddNode.
            // Without it GetDefinition would return null, which ends the constructor.
            InitializeDefinition();


            // Without parse data the source starts with no nodes; UpdateOutliningSourceWithLexical
            // can still add them later.
            if (stParseData == null)
                return;

            // Loop through all outlining data from the language's parse data
            foreach (var obj in stParseData.OutliningData) {

                // Get the information
                Tuple<TextRange, Int32> outliningData = obj as Tuple<TextRange, Int32>;
                // Item1 is the block's range and Item2 is the token id that GetDefinition maps to
                // a definition. An entry of any other type makes the cast yield null, and this
                // line then throws.
                TextRange textRange = outliningData.Item1;
                Int32 id = outliningData.Item2;

                // Add a new node
                IOutliningNodeDefinition definition = this.GetDefinition(id);
                // An id with no definition ends the whole constructor, so any entries after it in
                // OutliningData are not added.
                if (definition == null)
                    return;

                // An end offset of -1 or lower marks a block whose closing token was not found,
                // and it becomes an open node at the start offset. Any range with a real end
                // becomes a closed node.
                if (-1 < textRange.EndOffset) {
                    this.AddNode(textRange, definition);
                } else {
                    this.AddOpenNode(textRange.StartOffset, definition);
                }
            }
        }


        /// <summary>
        /// Updates the outlining source for the specified snapshot.
        /// </summary>
        /// <param name="snapshot">The source code snapshot that requires an outlining source.</param>
        public void UpdateOutliningSourceWithLexical(ITextSnapshot snapshot) {

            // One stack per construct kind holds the start offsets of openers still waiting for
            // their END_ keyword. Separate stacks let, for example, a WHILE close inside an IF
            // without disturbing how the IF pairs.
            Stack<int> ifStacks = new Stack<int>();
            Stack<int> whileStacks = new Stack<int>();
            Stack<int> caseStacks = new Stack<int>();
            Stack<int> forStacks = new Stack<int>();
            Stack<int> repeatStacks = new Stack<int>();
            ITextSnapshotReader sourceReader = snapshot.GetReader(0) as ITextSnapshotReader;
            // The reader starts at offset 0, so the scan covers the whole snapshot.
            STAutoFomatReader snapshotReader = new STAutoFomatReader(snapshot, sourceReader.BufferReader);

            while (!snapshotReader.IsAtSnapshotEnd) {

                IToken peekedToken = snapshotReader.ReadToken();
                // A null token ends the scan early, and any openers still on a stack are then
                // handled as open nodes below.
                if (peekedToken == null) {
                    break;
                }

                // Only opener, END_ and multi-line comment token ids matter here; every other
                // token is skipped.
                switch (peekedToken.Id) {
                    case (int)STTokenKey.STIF:
                        // Push and pop pair each END_IF with the innermost unclosed IF. For an IF
                        // at 0, an IF at 20 and an END_IF ending at 40, the node spans 20 to 40
                        // and offset 0 stays on the stack.
                        ifStacks.Push(peekedToken.StartOffset);
                        break;
                    case (int)STTokenKey.STEND_IF:
                        // An END_IF with no pending IF is ignored and forms no node; the other
                        // END_ cases below follow the same rule.
                        if (0 < ifStacks.Count()) {
                            int beginIfNodeStartOffset = ifStacks.Pop();
                            AddNode(new TextRange(beginIfNodeStartOffset, peekedToken.EndOffset), ifDefinition);
                        }
                        break;
                    case (int)STTokenKey.STWHILE:
                        whileStacks.Push(peekedToken.StartOffset);
                        break;
                    case (int)STTokenKey.STEND_WHILE:
                        if (0 < whileStacks.Count()) {
                            int beginWhileNodeStartOffset = whileStacks.Pop();
                            AddNode(new TextRange(beginWhileNodeStartOffset, peekedToken.EndOffset), whileDefinition);
                        }
                        break;
                    case (int)STTokenKey.STCASE:
                        caseStacks.Push(peekedToken.StartOffset);
                        break;
                    case (int)STTokenKey.STEND_CASE:
                        if (0 < caseStacks.Count()) {
                            int beginCaseNodeStartOffset = caseStacks.Pop();
                            AddNode(new TextRange(beginCaseNodeStartOffset, peekedToken.EndOffset), caseDefinition);
                        }
                        break;
                    case (int)STTokenKey.STFOR:
                        forStacks.Push(peekedToken.StartOffset);
                        break;
                    case (int)STTokenKey.STEND_FOR:
                        if (0 < forStacks.Count()) {
                            int beginForNodeStartOffset = forStacks.Pop();
                            AddNode(new TextRange(beginForNodeStartOffset, peekedToken.EndOffset), forDefinition);
                        }
                        break;
                    case (int)STTokenKey.STREPEAT:
                        repeatStacks.Push(peekedToken.StartOffset);
                        break;
                    case (int)STTokenKey.STEND_REPEAT:
                        if (0 < repeatStacks.Count()) {
                            int beginRepeatNodeStartOffset = repeatStacks.Pop();
                            AddNode(new TextRange(beginRepeatNodeStartOffset, peekedToken.EndOffset), repeatDefinition);
                        }
                        break;
                    case (int)STTokenKey.STMultiLineComment:
                        // The comment counts as closed only when the two characters behind the
                        // reader, at the end of the token just read, are the terminator. Otherwise
                        // it is added as an open node from its start.
                        if (string.Equals("*/", snapshotReader.PeekTextReverse(2))) {
                            AddNode(peekedToken.TextRange, multiLineCommentDefinition);
                        } else {
                            AddOpenNode(peekedToken.StartOffset, multiLineCommentDefinition);
                        }
                        break;
                    case (int)STTokenKey.STIECMultiLineComment:
                        // This is the same closed-or-open test for the (* *) comment style.
                        if (string.Equals("*)", snapshotReader.PeekTextReverse(2))) {
                            AddNode(peekedToken.TextRange, iecMultiLineCommentDefinition);
                        } else {
                            AddOpenNode(peekedToken.StartOffset, iecMultiLineCommentDefinition);
                        }
                        break;
                }
            }

            {
                // Openers left on a stack never met their END_ keyword, so each becomes an open
                // node. Enumerating a Stack goes from the most recent opener to the oldest.
                foreach (int begIfNodeStartOffset in ifStacks) {
                    this.AddOpenNode(begIfNodeStartOffset, ifDefinition);
                }

                foreach (int begWhileNodeStartOffset in whileStacks) {
                    this.AddOpenNode(begWhileNodeStartOffset, whileDefinition);
                }

                foreach (int begCaseNodeStartOffset in caseStacks) {
                    this.AddOpenNode(begCaseNodeStartOffset, caseDefinition);
                }

                foreach (int begForNodeStartOffset in forStacks) {
                    this.AddOpenNode(begForNodeStartOffset, forDefinition);
                }

                foreach (int begRepeatNodeStartOffset in repeatStacks) {
                    this.AddOpenNode(begRepeatNodeStartOffset, repeatDefinition);
                }
            }

        }

        /// <summary>
        /// Initialize outlining definition
        /// </summary>
        private void InitializeDefinition() {

            // Each null check creates its definition once for the process, and later instances
            // skip creating it.
            if (ifDefinition == null) {
                ifDefinition = new OutliningNodeDefinition("IF");
                // DefaultCollapsedContent is the text shown in place of a collapsed block.
                ifDefinition.DefaultCollapsedContent = "IF...END_IF";
                ifDefinition.IsImplementation = true;
            }

            if (whileDefinition == null) {
                whileDefinition = new OutliningNodeDefinition("WHILE");
                whileDefinition.DefaultCollapsedContent = "WHILE...END_WHILE";
                whileDefinition.IsImplementation = true;
            }

            if (caseDefinition == null) {
                caseDefinition = new OutliningNodeDefinition("CASE");
                caseDefinition.DefaultCollapsedContent = "CASE...END_CASE";
                caseDefinition.IsImplementation = true;
            }

            if (forDefinition == null) {
                forDefinition = new OutliningNodeDefinition("FOR");
                forDefinition.DefaultCollapsedContent = "FOR...END_FOR";
                forDefinition.IsImplementation = true;
            }


            if (repeatDefinition == null) {
                repeatDefinition = new OutliningNodeDefinition("REPEAT");
                repeatDefinition.DefaultCollapsedContent = "REPEAT...END_REPEAT";
                repeatDefinition.IsImplementation = true;
            }

            if (multiLineCommentDefinition == null) {
                multiLineCommentDefinition = new OutliningNodeDefinition("MultiLineComment");
                multiLineCommentDefinition.DefaultCollapsedContent = "/**/";
                multiLineCommentDefinition.IsImplementation = true;
            }

            if (iecMultiLineCommentDefinition == null) {
                iecMultiLineCommentDefinition = new OutliningNodeDefinition("IECMultiLineComment");
                iecMultiLineCommentDefinition.DefaultCollapsedContent = "(**)";
                iecMultiLineCommentDefinition.IsImplementation = true;
            }
        }

        /// <summary>
        /// Maps a parse-data token id to its shared definition. Block kinds are keyed by their
        /// opening keyword ids. Comments are keyed by the comment-text ids, not the
        /// STMultiLineComment ids that the lexical rescan uses. Any other id yields null.
        /// </summary>
        private IOutliningNodeDefinition GetDefinition(int tokenId) {

            IOutliningNodeDefinition outliningNodeDefinition = null;
            switch (tokenId) {

                case (int)STTokenKey.STIF:
                    outliningNodeDefinition = ifDefinition;
                    break;
                case (int)STTokenKey.STWHILE:
                    outliningNodeDefinition = whileDefinition;
                    break;
                case (int)STTokenKey.STCASE:
                    outliningNodeDefinition = caseDefinition;
                    break;
                case (int)STTokenKey.STFOR:
                    outliningNodeDefinition = forDefinition;
                    break;
                case (int)STTokenKey.STREPEAT:
                    outliningNodeDefinition = repeatDefinition;
                    break;
                case (int)STTokenKey.STMultiLineCommentText:
                    outliningNodeDefinition = multiLineCommentDefinition;
                    break;
                case (int)STTokenKey.STIECMultiLineCommentText:
                    outliningNodeDefinition = iecMultiLineCommentDefinition;
                    break;
            }

            return outliningNodeDefinition;
        }
    }
}
