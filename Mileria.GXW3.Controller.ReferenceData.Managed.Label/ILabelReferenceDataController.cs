using System.Collections.Generic;
using System.Collections.Specialized;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.ReferenceData.Managed.Label
{
    /// <summary>
    /// The label reference-data service (reached through the ServiceBus's ServiceProvider): looks
    /// up label rows by name and the alias of a structure member, in the project tree named by the
    /// root name.
    /// </summary>
    public partial interface ILabelReferenceDataController : IService
    {
        void SeeLabelInfoByLabelName(ulong LabelID, string szLabelName, ref IRowData lpRowData, string szRootName = null);

        void SeeAliasLabelIDWithStructMember(ulong LabelID, ulong RowID, ref ulong AliasLabelID, ref ulong AliasRowID, string szRootName);

        void GetRowDataAllGlobalAndLocal(ulong LabelID, List<IRowData> lpRowData);

        /// <summary>The comment of the label instanceName in the POU LabelID; empty when it has none.</summary>
        string SeeAssignedComment(ulong LabelID, string instanceName);

        /// <summary>The comment of one element (array offset, bit position) of the label row RowID; empty when it has none.</summary>
        string GetElementwiseComment(ulong LabelID, ulong RowID, string arrayOffset, int bitPosition);

        /// <summary>The default name of a new instance of the FB fbDefName in the POU's label list LabelID.</summary>
        string GetFBInstanceName(ulong LabelID, string fbDefName);

        /// <summary>The device assigned to the label instanceName of the label list LabelID; null when the list holds no such label.</summary>
        string SeeAssignedDevice(string instanceName, ulong LabelID);

        /// <summary>The instance node tree of the label row RowID, keyed by row ID; false when the row is missing.</summary>
        bool GetInstanceNodes(ulong labelID, ulong rowID, bool autoAssignment, ref OrderedDictionary instanceNodeTree);

        // The system label controller's (140) questions about the label rows tied to the system
        // label database.

        /// <summary>True when every row naming a system label has its relation to it set.</summary>
        bool CheckSystemLabelRelation();

        /// <summary>The (label list, row) pairs of the global label rows of the system structure structId.</summary>
        bool GetReferenceSystemStructLabel(ulong structId, List<KeyValuePair<ulong, int>> lstReference);

        /// <summary>How many rows of all global label lists hold a system label change not yet taken in (status Update).</summary>
        void GetUnreflectSysLblAllCount(ref int allCount);

        /// <summary>How many rows of the label list labelId hold a system label change not yet taken in.</summary>
        void GetUnreflectSysLblCountToLabelId(ulong labelId, ref int count);

        /// <summary>Appends, for the first column asked (label list, row, column), the column as the row holds it.</summary>
        void SeeColumnData(List<IColumnData> lplstCol);

        /// <summary>The row of the label list that holds the label an instance name (such as a.b[1]) starts with; null when none does.</summary>
        void SeeLabelInfoByInstanceName(ulong LabelID, string szInstanceName, ref IRowData lpRowData, string szRootName);

        /// <summary>True when a global label of the project is open to access from external devices.</summary>
        bool CheckGlobalLabelEXACCESS();

        // The ST window's (239) questions.

        /// <summary>Appends the comment column of the row RowID of the label list LabelID.</summary>
        void SeeLabelComment(ulong LabelID, ulong RowID, List<IColumnData> lplstCol);

        /// <summary>The class and data type columns of the row RowID.</summary>
        void SeeClassAndDataTypeFromID(ulong LabelID, ulong RowID, ref string classType, ref string dataType);

        /// <summary>The device of a member of the system structure (timer, counter) device address.</summary>
        string SeeSystemStructMemberDevice(int dataType, string address, string memberName);

        /// <summary>The data offsets (element indexes) of an instance of the label list; false when it holds no such label.</summary>
        bool GetInstanceDataOffset(ulong LabelID, string szInstanceName, out List<uint> listDataOffset);
    }
}
