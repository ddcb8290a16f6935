using ActiproSoftware.Text;
using ActiproSoftware.Text.Analysis;
using ActiproSoftware.Text.Analysis.Implementation;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    /// <summary>Provides bracket matching for the ST language.</summary>
    public class STStructureMatcher : StructureMatcher
    {
        /// <summary>Initializes a new instance of the <see cref="STStructureMatcher"/> class.</summary>
        public STStructureMatcher()
        {
            // Configure the various structure matcher matching capabilities
            this.CanMatchAngleBraces = false;
            this.CanMatchCurlyBraces = false;
            this.CanMatchParentheses = true;
            this.CanMatchSquareBraces = true;
            // These token ids must agree with the ids the lexer gives these brackets, or they will
            // not be paired.
            this.CloseSquareBraceTokenId = 50;
            this.CloseParenthesisTokenId = 48;
            this.OpenSquareBraceTokenId = 49;
            this.OpenParenthesisTokenId = 47;
        }

        /// <summary>Matches the location at the specified offset in the snapshot.</summary>
        /// <param name="snapshotOffset">The offset in a snapshot to examine.</param>
        /// <param name="options">The options for bracket matching.</param>
        /// <returns>
        /// An <see cref="IStructureMatchResultSet"/> representing the matching sets or <see langword="null"/> if no match occurred.
        /// </returns>
        public override IStructureMatchResultSet Match(TextSnapshotOffset snapshotOffset, IStructureMatchOptions options)
        {
            // Early-out if empty snapshot
            if (snapshotOffset.IsDeleted)
                return null;

            var snapshot = snapshotOffset.Snapshot;
            var reader = snapshot.GetReader(snapshotOffset.Offset);
            char brace = reader.PeekCharacter();

            // Check current and previous characters match one of the valid braces
            if (brace != '(' && brace != '[' && brace != ')' && brace != ']')
            {
                // A caret placed just after a bracket still counts, so the character before the
                // offset is checked too.
                brace = reader.PeekCharacterReverse();
                if (brace != '(' && brace != '[' && brace != ')' && brace != ']')
                {
                    return null;
                }
            }

            // The bracket reader starts at the same position as the plain reader, so the peek and
            // reverse reads below see the characters checked above.
            ITextSnapshotReader bracketsReader = new STBracketsReader(snapshot, reader.BufferReader);

            // Try a forward match on the character at the offset
            char bracket = bracketsReader.PeekCharacter();
            // The bracket at the offset is tried first, so when the caret sits between two
            // brackets the one after it wins.
            char target = this.GetTargetCharacter(bracketsReader, bracket, true);
            // A result of '\0' means the character is not an opening bracket that can start a
            // match in this direction.
            if (target != '\0')
            {
                // The bracket is consumed so the forward scan starts after it and does not count
                // it.
                bracketsReader.ReadCharacter();
                return this.MatchForward(bracketsReader, bracket, target);
            }

            // Try a backward match on the character before the offset
            bracket = bracketsReader.ReadCharacterReverse();
            target = this.GetTargetCharacter(bracketsReader, bracket, false);
            if (target != '\0')
            {
                return this.MatchBackward(bracketsReader, bracket, target);
            }

            // Only navigation requests retry after both direct tries fail; plain highlighting
            // stops here.
            if (options != null && options.IsNavigationRequest)
            {
                bracket = bracketsReader.PeekCharacter();
                target = this.GetTargetCharacter(bracketsReader, bracket, true);
                // The reader steps forward one character whether or not a match was found, so the
                // next check looks one place further on.
                bracketsReader.ReadCharacter();
                if (target != '\0')
                {
                    return this.MatchForward(bracketsReader, bracket, target);
                }

                bracket = bracketsReader.PeekCharacter();
                target = this.GetTargetCharacter(bracketsReader, bracket, false);
                if (target != '\0')
                {
                    return this.MatchBackward(bracketsReader, bracket, target);
                }
            }

            return null;
        }
    }
}
