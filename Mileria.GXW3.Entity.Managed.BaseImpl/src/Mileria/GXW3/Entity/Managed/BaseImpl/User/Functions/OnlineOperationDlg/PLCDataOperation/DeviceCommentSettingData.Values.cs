/*
 * Keeps one DeviceCommentSetting on the element under the name "Value", read and written through
 * GetValue and SetValue, with the type's default passed as GetValue's second argument.
 */
using Mileria.GXW3.Entity.Managed.Framework;
using Managed=Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation;
using NativePlc=Mileria.GXW3.Entity.Native.Base.User.Functions.OnlineOperationDlg.PLCDataOperation;
using NativeProject=Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project;
using System.Collections.Generic;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>The settings of this element, stored on it under their names.</summary>
    internal partial class DeviceCommentSettingData
    {
        /// <summary>
        /// The getter and setter must use the same key. The other unit setting data classes also
        /// use "Value", each with its own type.
        /// </summary>
        public virtual DeviceCommentSetting Value
        {
            get { return GetValue("Value", default(DeviceCommentSetting)); }
            set { SetValue("Value", value); }
        }
    }
}
