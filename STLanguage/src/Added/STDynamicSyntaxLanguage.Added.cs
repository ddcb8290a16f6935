using System.Collections.Generic;
using ActiproSoftware.Text;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    /// <summary>The text edit control reaches the language only through ILanguage, which this class implements member for member.</summary>
    public partial class STDynamicSyntaxLanguage : ILanguage
    {
        /// <summary>
        /// Adds to ret, going backwards from its first entry, each name joined to it by a dot after a
        /// subscript ("a[1].b": ".b" is its own token, so "a[1]" is added before "b"). Dotted names
        /// and bit numbers such as "a.b" or "D0.1" are single identifier tokens and are already in
        /// ret, so bitSpecificationInformation changes nothing here.
        /// </summary>
        private void MergePreviosTokenList(ITextSnapshotReader stream, ref SortedList<TextRange, string> ret, bool bitSpecificationInformation)
        {
            if (ret.Count == 0)
            {
                return;
            }
            stream.Offset = ret.Keys[0].StartOffset;
            while (GoToPreviousNonWhitespaceToken(stream) && STTokenId.Dot == stream.Token.Id)
            {
                if (!GoToPreviousNonWhitespaceToken(stream))
                {
                    break;
                }
                string subscript = "";
                if (STTokenId.CloseSquare == stream.Token.Id)
                {
                    int end = stream.Token.EndOffset;
                    if (!stream.GoToPreviousMatchingTokenById(STTokenId.CloseSquare, STTokenId.OpenSquare))
                    {
                        break;
                    }
                    subscript = stream.Snapshot.GetSubstring(stream.Token.StartOffset, end - stream.Token.StartOffset);
                    if (!GoToPreviousNonWhitespaceToken(stream))
                    {
                        break;
                    }
                }
                if (STTokenId.Identifier != stream.Token.Id)
                {
                    break;
                }
                var range = new TextRange(stream.Token.StartOffset, stream.Token.EndOffset);
                if (ret.ContainsKey(range))
                {
                    break;
                }
                ret.Add(range, stream.TokenText + subscript);
                stream.Offset = stream.Token.StartOffset;
            }
        }
    }
}
