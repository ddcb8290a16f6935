using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>The data every element of a project holds: its title, function mode and saved state.</summary>
    public interface IProjectData : IElement
    {
        string Title { get; set; }
        string Comment { get; set; }
        uint FunctionMode { get; set; }
        bool UnsavedStateFlag { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        int LibraryType { get; }
        bool CompareView { [return: MarshalAs(UnmanagedType.U1)] get; }
        string SearchEngineKey { get; }
        uint GetFunctionMode();
        int GetDataAccessType();
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSecurityLockStateFlag();
    }

    /// <summary>The undo/redo points of an editable table (the device comment and memory editors
    /// name the undo step they take back; the table keeps one list of points).</summary>
    public interface IUndoRedo
    {
        int GetUndoCount();
        int GetRedoCount();
        [return: MarshalAs(UnmanagedType.U1)]
        bool Undo(string name);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Redo(string name);
        [return: MarshalAs(UnmanagedType.U1)]
        bool ClearAllUndoRedoPoints();
    }

    /// <summary>One row of a label table.</summary>
    public interface IRowData
    {
        int RowID { get; set; }
        ulong LabelID { get; set; }
        int VarType { get; set; }
        ulong LabelType { get; set; }
        long RowNo { get; set; }
        int ArrayCount { get; }
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsArray();
        /// <summary>True when the row belongs to a unit (module) label.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsUnit();
        long GetLongValue(COLUMNID_LIST columnId);
        string GetStringValue(COLUMNID_LIST columnId);
        void GetColumnData(List<IColumnData> columnDataList);
        void GetColumnDataByColumnID(List<COLUMNID_LIST> columnIds, List<IColumnData> columnDataList);
        void GetArrayInfo(List<IArrayData> arrayDataList);
        void GetRelatedLabelData(List<IRelationData> relationDataList);
        void GetRelatedLabelDataEx(List<IRelationData> relationDataList);
    }

    /// <summary>A label's reference to another label's row.</summary>
    public interface IRelationData
    {
        ulong LabelID { get; set; }
        int RowID { get; set; }
        ulong RelatedLabelID { get; set; }
        void GetDeviceAssign(List<IDeviceAssign> deviceAssignList);
        /// <summary>The assignments a detail paste copies (the whole tree, top entry first).</summary>
        void GetDeviceAssignForDetailPaste(List<IDeviceAssign> deviceAssignList);
    }

    /// <summary>An element that keeps its program body in a storage of its own.</summary>
    public interface IStorageHolder
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols
{
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

    /// <summary>Project data taken into the search index.</summary>
    public interface IIndexable : IProjectData
    {
    }
}
