/*
 * Builds and parses tab-separated symbol position strings for IST blocks in the layout ID=<parent
 * id>, PI=<parent position>,ISTJump=<converted text position>, S=<0 or 1>. GetPiString reads back
 * the jump part from a stored string. One ToSymbolPosition overload looks up the block to get its
 * parent id and cached PI. The other takes those values from the caller.
 */
using System.Linq;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.St
{
    /// <summary>
    /// ST関連のSymbolPostion文字列変換クラス
    /// </summary>
    internal class IstPositionConverter : StPositionConverter
    {
        /// <summary>
        /// PI情報の取得
        /// </summary>
        /// <param name="symbolPosition">Symbol Positionの文字コード</param>
        /// <returns>PI情報(ISTJump=1)</returns>
        protected override string GetPiString(string symbolPosition)
        {
            // Only the first PI= field is examined.
            var pi = symbolPosition.Split('\t').Where(str => str.StartsWith("PI=")).FirstOrDefault();
            var piString = string.Empty;
            if (pi != null)
            {
                // Takes the last ISTJump= case-insensitively, so "PI=P,ISTJump=12" yields "12". A
                // missing PI field or marker yields an empty string.
                var indx = pi.LastIndexOf("ISTJump=", System.StringComparison.OrdinalIgnoreCase);
                piString = (0 <= indx) ? pi.Substring(indx + "ISTJump=".Length) : piString;
            }
            return piString;
        }

        /// <summary>
        /// MultilineTextPositionから、Symbol Position文字列を生成する
        /// </summary>
        /// <param name="textPosition">テキスト位置情報</param>
        /// <param name="elementId">Symbol ElementのElementID</param>
        /// <returns>Symbol Position文字列</returns>
        public override string ToSymbolPosition(MultilineTextPosition textPosition, ulong elementId)
        {
            IIstBlock istBlock = null;
            // The provider is disposed right after the lookup, and the block's properties are read
            // afterwards.
            using (EntityProvider provider = new EntityProvider())
            {
                istBlock = provider.FindElement(elementId) as IIstBlock;
            }

            var cachedPi = istBlock.ParentPosition;
            // Placeholder 3 comes first in the output. Example: parent id 7, PI "P", converted
            // position "3" and a length of 4 give "ID=7<tab>PI=P,ISTJump=3<tab>S=1". A zero length
            // gives S=0.
            return string.Format(
                "ID={0}\tPI={3},ISTJump={1}\tS={2}",
                istBlock.Parent.Id, ConvertPiString(textPosition), textPosition.Length == 0 ? 0 : 1, cachedPi);
        }

        /// <summary>
        /// MultilineTextPositionから、Symbol Position文字列を生成する
        /// </summary>
        /// <param name="textPosition">テキスト位置情報</param>
        /// <param name="parentId">親ElementのElementID</param>
        /// <param name="insertPi">挿入予定のPi</param>
        /// <returns>Symbol Position文字列</returns>
        public string ToSymbolPosition(MultilineTextPosition textPosition, ulong parentId, string insertPi)
        {
            // Same layout, with the parent id and PI supplied by the caller instead of being
            // looked up.
            return string.Format(
                "ID={0}\tPI={3},ISTJump={1}\tS={2}",
                parentId, ConvertPiString(textPosition), textPosition.Length == 0 ? 0 : 1, insertPi);
        }
    }
}
