using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

// Written from its callers: the label questions the ladder editor (089) asks of the service.
namespace Mileria.GXW3.Controller.ReferenceData.Managed.Label
{
    public partial interface ILabelReferenceDataController
    {
        /// <summary>Appends every row of the label list LabelID (a structure definition's members, a POU's local labels).</summary>
        void SeeRowDataByLabelID(ulong LabelID, List<IRowData> lpRowData);

        /// <summary>True when a label list of the project holds at least one label.</summary>
        bool IsExists();

        /// <summary>The global labels the device is assigned to; true when there is at least one.</summary>
        bool SeeDeviceAssignedLabelName(string device, out List<string> labelNames);

        /// <summary>Stores the comment of one element (a[1], inst.member) of a label of the label list LabelID.</summary>
        void UpdateElementwiseCommentByInstanceName(ulong LabelID, string instanceName, string comment);

        /// <summary>
        /// The device assigned to the label, looked up in the label list elementId, then in the monitored
        /// FB's local labels (elementFBlocalId, 0 for none), then in the global labels; empty when none holds it.
        /// </summary>
        string SeeAssignedDeviceForLadderFBMonitor(string labelName, ulong elementId, ulong elementFBlocalId);

        /// <summary>
        /// The comment the label instanceName of the label list LabelID shows when comment is typed
        /// for it (the comment edit dialog's preview): the typed comment, else the label's own.
        /// </summary>
        string SeeAssignedComment(ulong LabelID, string instanceName, string comment);
    }
}
