/*
 * Bundles a table name, a label name, a string and a column index into one value-type record, set
 * together by its constructor.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public struct IndexingData
    {
        public string szTableName;
        public string szLabelName;
        public string szBeforeUpdateString;
        public int iCol;

        /// <summary>
        /// Stores each argument as given without checks, so null strings or a negative column pass
        /// through unchanged.
        /// </summary>
        public IndexingData(string tableName, string labelName, string beforeUpdateString, int col)
        {
            this.szTableName = tableName;
            this.szLabelName = labelName;
            this.szBeforeUpdateString = beforeUpdateString;
            this.iCol = col;
        }
    }
}
