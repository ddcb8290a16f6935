using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

// The ST window's (239) questions about label rows: a row's comment, its class and data type, the
// device of a system structure member, and the data offsets of an instance.
namespace Mileria.GXW3.Controller.ReferenceData.Managed.Label
{
    public partial class LabelReferenceDataControllerProxy
    {
        /// <summary>Appends the comment column of the row RowID of the label list LabelID; nothing when the row is missing.</summary>
        public virtual void SeeLabelComment(ulong LabelID, ulong RowID, List<IColumnData> lplstCol)
        {
            ILabelBase labels = GetManagedLabelBase(LabelID);
            IRowData row = FindRow(LabelID, RowID);
            if (row == null || labels == null) return;
            IColumnData found = labels.CreateColumnData();
            found.LabelID = LabelID;
            found.RowID = row.RowID;
            found.ColumnID = (int)COLUMNID_LIST.COLUMNID_COMMENT1;
            found.ColumnStringValue = row.GetStringValue(COLUMNID_LIST.COLUMNID_COMMENT1);
            lplstCol.Add(found);
        }

        /// <summary>The class and data type columns of the row RowID; both stay as given when the row is missing.</summary>
        public virtual void SeeClassAndDataTypeFromID(ulong LabelID, ulong RowID, ref string classType, ref string dataType)
        {
            IRowData row = FindRow(LabelID, RowID);
            if (row == null) return;
            classType = row.GetStringValue(COLUMNID_LIST.COLUMNID_CLASS);
            dataType = row.GetStringValue(COLUMNID_LIST.COLUMNID_DATATYPE);
        }

        /// <summary>
        /// The device of the member (S contact, C coil, N current value) of the timer or counter
        /// device address: the member letter follows the device name (T10, S gives TS10; LST2, N
        /// gives LSTN2). Any other member or address gives the address back.
        /// </summary>
        public virtual string SeeSystemStructMemberDevice(int dataType, string address, string memberName)
        {
            if (string.IsNullOrEmpty(address) || (memberName != "S" && memberName != "C" && memberName != "N")) return address;
            int digits = 0;
            while (digits < address.Length && char.IsLetter(address[digits])) digits++;
            if (digits == 0 || digits == address.Length || !char.IsDigit(address[digits])) return address;
            char kind = char.ToUpperInvariant(address[digits - 1]);
            if (kind != 'T' && kind != 'C') return address;
            return address.Substring(0, digits) + memberName + address.Substring(digits);
        }

        /// <summary>
        /// The data offsets of the instance szInstanceName (a label of the list, an element a[i] of
        /// it): the element indexes given, outermost first; false when the list holds no such label.
        /// </summary>
        public virtual bool GetInstanceDataOffset(ulong LabelID, string szInstanceName, out List<uint> listDataOffset)
        {
            listDataOffset = new List<uint>();
            IRowData row = null;
            SeeLabelInfoByInstanceName(LabelID, szInstanceName, ref row, null);
            if (row == null) return false;
            int open = szInstanceName.IndexOf('[');
            while (open >= 0)
            {
                int close = szInstanceName.IndexOf(']', open);
                if (close < 0) return false;
                foreach (string index in szInstanceName.Substring(open + 1, close - open - 1).Split(','))
                {
                    uint value;
                    if (!uint.TryParse(index.Trim(), out value)) return false;
                    listDataOffset.Add(value);
                }
                open = szInstanceName.IndexOf('[', close);
            }
            return true;
        }
    }
}
