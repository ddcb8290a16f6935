using System;

namespace Mileria.GXW3.Dialog.ModifyValueLog
{
    /// <summary>
    /// The pop-up list of logged modified values that the modify value log controller drives from
    /// the keystrokes of the editor it hooks.
    /// </summary>
    public interface IModifyValueLog
    {
        /// <summary>Raised when an entry is chosen with the mouse.</summary>
        event ModifyValueLogDecidedEventHandler Decided;

        /// <summary>The editor the list serves: the control that has the focus.</summary>
        IntPtr EditorHandle { get; }

        bool IsVisible { get; }

        bool IsDestruct { get; }

        /// <summary>The rows shown (a DataView or DataTable); null detaches the list.</summary>
        object DataSource { set; }

        /// <summary>The column the filter text is matched on and CurrentValue reads.</summary>
        int KeyColumn { get; set; }

        /// <summary>Selected row; kept within the rows.</summary>
        int CurrentRow { get; set; }

        /// <summary>The key column's text of the selected row ("" when none).</summary>
        string CurrentValue { get; }

        /// <summary>The text of the column after the key column in the selected row ("" when none).</summary>
        string ItemValue { get; }

        /// <summary>
        /// The editor's text as filter ("" when AllData asks for the whole list), the data type of
        /// the list and no context; false when there is no editor.
        /// </summary>
        bool QueryFilter(bool AllData, ref string Filter, ref int DataType, ref object Context);

        void Show(string token, int iColumn);

        void Update(string token, int iColumn);

        void HideDialog();

        void scrollStart();

        void scrollEnd();

        void scrollPageUp();

        void scrollPageDown();

        void ProcessMouseWheelMessage(IntPtr wParam, IntPtr lParam);
    }
}
