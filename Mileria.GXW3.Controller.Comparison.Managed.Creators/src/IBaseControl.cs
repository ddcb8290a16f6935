/*
 * Defines the contract for a comparison result view that the host wires up through delegate-typed
 * properties for opening and deleting pages, finding result relations and updating the status
 * label and notifications. InitialUpdate and Update load a result with color and font settings,
 * and ChangeColorFont and ChangeCulture apply later changes. Copy, next and previous diff, CSV
 * export and jump each come with a matching Can query. The view also supplies a print document and
 * a report export.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.PAC;
using Mileria.GXW3.Entity.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    public delegate void OnOpenPage(IBaseResult e, bool recompare, IBaseControl parentControl);
    public delegate void OnDeletePage(IBaseResult e);
    /// <summary>
    /// The bool return reports whether a relation was found, and the result type, comparer key and
    /// control creator key come back through the ref parameters.
    /// </summary>
    public delegate bool ResultRelationFinder(uint targetType, string tableName, ref uint resultType, ref string comparerKey, ref string controlCreatorKey);
    public delegate void OnUpdateStatusLabel(IBaseResult e);
    public delegate void OnUpdateNotify(IBaseResult e);

    public interface IBaseControl : IControl, IDisposable
    {
        OnOpenPage OpenPage { get; set; }
        OnDeletePage DeletePage { get; set; }
        ResultRelationFinder FindResultRelation { get; set; }
        OnUpdateStatusLabel UpdateStatusLabel { get; set; }
        OnUpdateNotify UpdateNotify { get; set; }
        ContextMenuStripEx FrameContextMenu { get; set; }
        Image Icon { get; }
        /// <summary>
        /// A control can point to the control it was opened from, and OnOpenPage carries that
        /// parent along with the result and a recompare flag.
        /// </summary>
        IBaseControl ParentControl { get; set; }

        void InitialUpdate(IBaseResult e, IColorFontInfo colorFont);
        void Update(IBaseResult e, IColorFontInfo colorFont);
        void ChangeColorFont(IColorFontInfo e, SignalArgs args);
        void ChangeCulture(ICultureInfo e, SignalArgs args);
        bool CanEditCopy();
        void EditCopy();
        bool CanNextDiff();
        void NextDiff();
        bool CanPrevDiff();
        void PrevDiff();
        bool CanExportCsv();
        bool ExportCsv(string path);
        bool CanJump();
        void Jump();
        bool Enter();
        /// <summary>
        /// Returns a nullable bool, so callers must handle a null result as well as true or false
        /// before calling DisplaySwitching.
        /// </summary>
        Nullable<bool> CanDisplaySwitching();
        void DisplaySwitching();
        /// <summary>
        /// Builds the platform PrintDocument from the application's own print document wrapper.
        /// </summary>
        PrintDocument GetPrintDocument(IPrintDocument gxw3PrintDocument);
        void ExportReport(Entity.Managed.Base.Comparison.IBaseResult e);
    }
}
