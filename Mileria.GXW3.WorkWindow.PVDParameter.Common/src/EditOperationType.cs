/*
 * Lists the edit operations: cell clipboard actions, default restore, and data-element initialize,
 * insert, delete, copy and paste.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{


    public enum EditOperationType
    {
        Copy,
        Cut,
        Paste,
        Delete,
        SetDefault,
        InitializeDataElem,
        InsertDataElem,
        DeleteDataElem,
        CopyDataElem,
        PasteDataElem,
        PasteInsertDataElem,

    };
}
