/*
 * One search hit: the grid row, column, declaration name and matched text.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    // 検索結果
    public struct ST_SEARCH_RESULT
    {
        public int iRowNo;
        public int iColNo;
        public string szDeclName;
        public string szSearchResult;
    };
}
