// Stand-in for C1 FlexGrid's MultiColumnDictionary (C1.Win.C1FlexGrid), which NuGet does not
// serve: a cell's data map built from a "|"-separated list, each item's columns separated by tabs.
using System.Collections.Specialized;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// The items of the list in order; the value shown is the item's column keyColumn. With
    /// autoKeys the keys are the items' positions (0, 1, ...); otherwise the shown text is the key.
    /// </summary>
    public class MultiColumnDictionary : OrderedDictionary
    {
        public MultiColumnDictionary(string items, int keyColumn, bool autoKeys)
        {
            string[] list = string.IsNullOrEmpty(items) ? new string[0] : items.Split('|');
            for (int i = 0; i < list.Length; i++)
            {
                string[] columns = list[i].Split('\t');
                string text = keyColumn < columns.Length ? columns[keyColumn] : list[i];
                Add(autoKeys ? (object)i : text, text);
            }
        }
    }
}
