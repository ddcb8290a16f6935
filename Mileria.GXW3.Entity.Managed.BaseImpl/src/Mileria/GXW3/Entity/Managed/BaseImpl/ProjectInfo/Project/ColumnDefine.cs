/*
 * Holds one column definition in twelve private fields, each behind a virtual get/set property
 * that reads or writes only its own field, so a derived class can override any accessor; nothing
 * is computed and no field depends on another.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// Definition of one label column: its order, width, text length, visibility and lock state.
    /// The setters store values unchecked.
    /// </summary>
    public class ColumnDefine : IColumnDefine
    {
        /// <summary>
        /// ColumnData cells carry LabelID and ColumnID properties of the same types as _labelID and
        /// _columnID here.
        /// </summary>
        private ulong _labelID;
        private int _columnID;
        private int _columnResourceID;
        private int _columnType;
        private int _columnOrder;
        private int _textLength;
        /// <summary>
        /// Bool fields start false and int fields start at 0, so a new definition has MultiLine,
        /// Hidden and Lock false and a width and text length of 0 until set.
        /// </summary>
        private bool _multiLine;
        private bool _hidden;
        private int _labelType;
        private int _itemType;
        private int _columnWidth;
        private bool _lock;

        /// <summary>
        /// Nothing checks LabelID or ColumnID against other data, so duplicate or unmatched IDs are
        /// stored as given.
        /// </summary>
        public virtual ulong LabelID { get { return _labelID; } set { _labelID = value; } }
        public virtual int ColumnID { get { return _columnID; } set { _columnID = value; } }
        public virtual int ColumnResourceID { get { return _columnResourceID; } set { _columnResourceID = value; } }
        public virtual int ColumnType { get { return _columnType; } set { _columnType = value; } }
        public virtual int ColumnOrder { get { return _columnOrder; } set { _columnOrder = value; } }
        public virtual int TextLength { get { return _textLength; } set { _textLength = value; } }
        public virtual bool MultiLine { get { return _multiLine; } set { _multiLine = value; } }
        public virtual bool Hidden { get { return _hidden; } set { _hidden = value; } }
        public virtual int LabelType { get { return _labelType; } set { _labelType = value; } }
        public virtual int ItemType { get { return _itemType; } set { _itemType = value; } }
        public virtual int ColumnWidth { get { return _columnWidth; } set { _columnWidth = value; } }
        public virtual bool Lock { get { return _lock; } set { _lock = value; } }
    }
}
