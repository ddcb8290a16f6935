/*
 * One cell of a label table row. It holds identifying IDs (label, row, column, label type), an int
 * value, a string value and a bool ValueType. The properties are unchecked virtual accessors, and
 * Clone builds an independent copy through the private copy constructor.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class ColumnData : IColumnData
    {
        private ulong _labelId;
        private int _rowId;
        private int _labelType;
        private int _columnId;
        private int _longValue;
        private string _strValue;
        private bool _valueType;

        /// <summary>An empty cell (the label table fills its fields).</summary>
        public ColumnData()
        {
            // The string starts empty rather than null; every other field starts at zero or false.
            _strValue = "";
        }

        /// <summary>
        /// Copies every field from myself, so later changes to either object do not show in the
        /// other.
        /// </summary>
        private ColumnData(ColumnData myself)
        {
            _labelId = myself._labelId;
            _rowId = myself._rowId;
            _labelType = myself._labelType;
            _columnId = myself._columnId;
            _longValue = myself._longValue;
            // string.Copy makes a separate string instance; a null value stays null instead of
            // throwing.
            _strValue = myself._strValue == null ? null : string.Copy(myself._strValue);
            _valueType = myself._valueType;
        }

        public virtual ulong LabelID { get { return _labelId; } set { _labelId = value; } }
        public virtual int RowID { get { return _rowId; } set { _rowId = value; } }
        public virtual int LabelType { get { return _labelType; } set { _labelType = value; } }
        public virtual int ColumnID { get { return _columnId; } set { _columnId = value; } }
        public virtual int ColumnLongValue { get { return _longValue; } set { _longValue = value; } }
        public virtual string ColumnStringValue { get { return _strValue; } set { _strValue = value; } }
        public virtual bool ValueType { get { return _valueType; } set { _valueType = value; } }

        /// <summary>
        /// Returns a new ColumnData that is field-for-field equal to this one, typed as object.
        /// </summary>
        public virtual object Clone()
        {
            return new ColumnData(this);
        }
    }
}
