/*
 * Holds five values for one array entry of a label: label ID, row ID, element count, start number
 * and array number. Each value is a virtual property over a private field with no checks, so any
 * value, including a negative count, is stored as given.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class ArrayData : IArrayData
    {
        private ulong _labelID;
        private int _rowID;
        private long _arrayCount;
        private long _arrayStartNo;
        private long _arrayNo;

        public virtual ulong LabelID { get { return _labelID; } set { _labelID = value; } }
        public virtual int RowID { get { return _rowID; } set { _rowID = value; } }
        public virtual long ArrayCount { get { return _arrayCount; } set { _arrayCount = value; } }
        public virtual long ArrayStartNo { get { return _arrayStartNo; } set { _arrayStartNo = value; } }
        public virtual long ArrayNo { get { return _arrayNo; } set { _arrayNo = value; } }
    }
}
