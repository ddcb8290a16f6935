/*
 * Adapts the comment data adapter for printing. GetMultiCommentInfo narrows the editable
 * multi-comment settings to those selected in PrintOptions. GetDevicesForPrint uses that narrowed
 * info to ask the device comment interface for every device with a registered comment under the
 * chosen comment numbers.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    public partial class DataAdapterPrint : DataAdapter
    {
        public DataAdapterPrint(UInt64 id)
            : base(id)
        {
        }

        public List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet> GetDevicesForPrint(bool bAllowEmpty)
        {
            // The info is loaded once and cached. Loading goes through the override below, so only
            // selected settings count. If loading fails, the method returns null.
            if (m_multiCommentInfo == null)
            {
                if (!this.GetMultiCommentInfo(out m_multiCommentInfo))
                {
                    return null;
                }
            }
            List<int> cmtNoList = new List<int>();
            List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet> ret;

            // With multi-comment enabled, the editable settings' comment numbers are queried;
            // otherwise only VisibleNo is.
            if (m_multiCommentInfo.Enabled)
            {
                foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.MultiCommentItem item in m_multiCommentInfo.Settings)
                {
                    if (item.Editable)
                    {
                        cmtNoList.Add(item.CmtNo);
                    }
                }
            }
            else
            {
                cmtNoList.Add(m_multiCommentInfo.VisibleNo);
            }


            if (!m_deviceCommentIF.GetAllRegisterdCommentDeviceList(cmtNoList, out ret))
            {
                // If the lookup fails, an empty list is returned when bAllowEmpty is true,
                // otherwise null.
                ret = bAllowEmpty ? new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet>() : null;
            }
            return ret;
        }

        /// <summary>
        /// Bit i of ulMultiCommentSel governs setting i. A clear bit makes that setting not
        /// editable; a set bit leaves it as it was. Example: mask 5 (binary 101) over three
        /// settings turns off only the second. Settings past the 32nd always see a zero bit.
        /// </summary>
        public override bool GetMultiCommentInfo(out Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.MultiCommentInfo multiCommentInfo)
        {
            if (!base.GetMultiCommentInfo(out multiCommentInfo))
            {
                return false;
            }

            uint multiCommentSel = this.PrintOptions.ulMultiCommentSel;
            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.MultiCommentItem item in multiCommentInfo.Settings)
            {
                if ((multiCommentSel & 1) == 0)
                {
                    item.Editable = false;
                }
                multiCommentSel >>= 1;
            }
            return true;
        }
    }
}
