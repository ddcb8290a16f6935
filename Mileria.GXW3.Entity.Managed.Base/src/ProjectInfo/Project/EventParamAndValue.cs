/*
 * Holds string names for event parameters and their values as public static fields; the type
 * contains no logic.
 */
using System;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public class EventParamAndValue
    {
        /// <summary>
        /// These are static fields, not const or readonly, so any code can reassign one and every
        /// later reader then sees the new string.
        /// </summary>
        public static string ElementNameType = "Type";
        public static string ElementNameTypeCreate = "Create";
        public static string ElementNameTypeUpdate = "Update";
        public static string ElementNameTypeDelete = "Delete";
        /// <summary>
        /// The field name and its value differ here: the value is EntityPaste, so this string
        /// cannot be worked out from the field name.
        /// </summary>
        public static string ElementNameTypePaste = "EntityPaste";
        public static string ElementNameTypeRebuildInstance = "RebuildInstance";
        public static string ElementNameTypeUnDefineLabel = "UnDefineLabel";
        public static string ElementNameTypeUndo = "Undo";
        public static string ElementNameTypeRedo = "Redo";
        public static string ElementNameTypeRollback = "Rollback";
        public static string ElementNameTypeRegistUpdate = "RegistUpdate";
        /// <summary>
        /// From here each value is the field name without the ElementName prefix, with Id written
        /// as ID, e.g. ElementNameRowId holds RowID and ElementNameLabelType holds LabelType.
        /// </summary>
        public static string ElementNameLabelType = "LabelType";
        public static string ElementNameElementId = "ElementID";
        public static string ElementNameRowId = "RowID";
        public static string ElementNameRowNo = "RowNo";
        public static string ElementNameColumnId = "ColumnID";
        public static string ElementNameBeforeLabelName = "BeforeLabelName";
        public static string ElementNameAfterLabelName = "AfterLabelName";
        public static string ElementNameBeforeClass = "BeforeClass";
        public static string ElementNameAfterClass = "AfterClass";
        public static string ElementNameBeforeDataTypeName = "BeforeDataTypeName";
        public static string ElementNameAfterDataTypeName = "AfterDataTypeName";
        public static string ElementNameLabelUpdate = "LabelUpdate";
        public static string ElementNameReplaceDataType = "ReplaceDataType";
        public static string ElementNameLabelAutoSync = "LabelAutoSync";
    }
}
