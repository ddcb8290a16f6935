using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.Share.Managed.ShareDialog
{
    /// <summary>
    /// The data a DataListDialog lists (handed in by its host through Attach): the two column
    /// titles, the rows (number, text), the element they belong to, and what a double click on the
    /// row numbered selectedNo does.
    /// </summary>
    public interface IDataListAdapter
    {
        ulong ElementId { get; }

        Tuple<string, string> GetDataTitle();

        List<Tuple<string, string>> GetDataList();

        void Action(int selectedNo);
    }
}
