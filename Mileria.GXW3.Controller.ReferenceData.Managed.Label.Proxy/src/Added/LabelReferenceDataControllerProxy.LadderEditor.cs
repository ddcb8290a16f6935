/*
 * Answers label questions by walking the project's label lists. It finds the project root through
 * EntityProvider, searches the root's descendants of the global and local label types, and reads
 * their rows through Rows. Device matches compare the device column without regard to case.
 * Instance names are cut at the first '.' or '[' to find the label row, and the rest is passed on
 * as the element path. A missing project gives false or an empty result.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

// The ladder editor's (089) questions about label rows: a list's rows, whether the project has
// labels, the labels a device is assigned to, an element's comment and a label's device.
namespace Mileria.GXW3.Controller.ReferenceData.Managed.Label
{
    public partial class LabelReferenceDataControllerProxy
    {
        public virtual void SeeRowDataByLabelID(ulong LabelID, List<IRowData> lpRowData)
        {
            // Appends without clearing the caller's list, so repeated calls accumulate rows.
            lpRowData.AddRange(Rows(GetManagedLabelBase(LabelID)));
        }

        public virtual bool IsExists()
        {
            IElement project = new EntityProvider().FindRoot(PROJ_ROOT);
            if (project == null) return false;
            // Global lists are searched before local ones, and the search stops at the first list
            // that has any row.
            foreach (uint type in new[] { Types.GlobalLabel, Types.LocalLabel })
            {
                foreach (IElement labels in project.FindDescendants(type))
                {
                    if (Rows(labels as ILabelBase).Count > 0) return true;
                }
            }
            return false;
        }

        public virtual bool SeeDeviceAssignedLabelName(string device, out List<string> labelNames)
        {
            labelNames = new List<string>();
            IElement project = new EntityProvider().FindRoot(PROJ_ROOT);
            // Only global label lists are searched, so an assignment held in a local list is not
            // reported.
            foreach (IElement global in project?.FindDescendants(Types.GlobalLabel) ?? new IElement[0])
            {
                foreach (IRowData row in Rows(global as ILabelBase))
                {
                    if (string.Equals(row.GetStringValue(COLUMNID_LIST.COLUMNID_MELSEC_DEVICE), device, StringComparison.OrdinalIgnoreCase))
                    {
                        labelNames.Add(row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME));
                    }
                }
            }
            return labelNames.Count > 0;
        }

        public virtual void UpdateElementwiseCommentByInstanceName(ulong LabelID, string instanceName, string comment)
        {
            // For "motor.speed[2]" the row is looked up by "motor" and ".speed[2]" becomes the
            // element path. A plain name gives an empty path.
            int end = instanceName.IndexOfAny(new[] { '.', '[' });
            IRowData row = null;
            SeeLabelInfoByLabelName(LabelID, end < 0 ? instanceName : instanceName.Substring(0, end), ref row, null);
            ILabelBase labels = GetManagedLabelBase(LabelID);
            // Nothing is written when either the row or the label list is not found.
            if (row == null || labels == null) return;
            labels.UpdateElementwiseCommentList(LabelID, row.RowID, COLUMNID_LIST.COLUMNID_COMMENT1, end < 0 ? string.Empty : instanceName.Substring(end), -1, comment);
        }

        /// <summary>
        /// Looks in order at the element's own list, then at the function block's local list when
        /// its ID is nonzero, then at each global list until one answers. The result is never null;
        /// an empty string means no assignment was found.
        /// </summary>
        public virtual string SeeAssignedDeviceForLadderFBMonitor(string labelName, ulong elementId, ulong elementFBlocalId)
        {
            string device = SeeAssignedDevice(labelName, elementId);
            if (device == null && elementFBlocalId != 0)
            {
                device = SeeAssignedDevice(labelName, elementFBlocalId);
            }
            if (device == null)
            {
                IElement project = new EntityProvider().FindRoot(PROJ_ROOT);
                foreach (IElement global in project?.FindDescendants(Types.GlobalLabel) ?? new IElement[0])
                {
                    device = SeeAssignedDevice(labelName, global.Id);
                    if (device != null) break;
                }
            }
            return device ?? string.Empty;
        }

        /// <summary>The typed comment, else the comment the label list holds for the label.</summary>
        public virtual string SeeAssignedComment(ulong LabelID, string instanceName, string comment)
        {
            // An empty comment triggers the lookup just as null does.
            return string.IsNullOrEmpty(comment) ? SeeAssignedComment(LabelID, instanceName) : comment;
        }
    }
}
