/*
 * Keeps one OpcUaUnitSetting on the element under the name "Value": the setter stores it with
 * SetValue, and the getter reads it back with GetValue, passing the type's default as the second
 * argument.
 */
using Managed=Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Framework;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>The settings of this element, stored on it under their names.</summary>
    internal partial class OpcUaUnitSettingData
    {
        public virtual OpcUaUnitSetting Value
        {
            get { return GetValue("Value", default(OpcUaUnitSetting)); }
            set { SetValue("Value", value); }
        }
    }
}
