/*
 * Exposes the element's DeviceCommentSetting as one property, kept on the element under the name
 * Value through GetValue and SetValue.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System.Collections.Generic;
using System;
using std;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>The settings of this element, stored on it under their names.</summary>
    internal partial class DeviceCommentSettingData
    {
        public virtual DeviceCommentSetting Value
        {
            // Answers the type's default when nothing has been stored.
            get { return GetValue("Value", default(DeviceCommentSetting)); }
            set { SetValue("Value", value); }
        }
    }
}
