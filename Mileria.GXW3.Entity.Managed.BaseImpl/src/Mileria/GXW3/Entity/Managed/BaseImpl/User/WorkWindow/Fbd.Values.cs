/*
 * Adds one bool setting to Fbd, stored on the element under "DispPageBreaks" through GetValue and
 * SetValue, with false as GetValue's second argument and U1 marshalling so it crosses as one byte.
 */
using Managed=Mileria.GXW3.Entity.Managed.BaseImpl.User.WorkWindow;
using Mileria.GXW3.Entity.Managed.Base.User.WorkWindow;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.WorkWindow
{
    /// <summary>The settings of this element, stored on it under their names.</summary>
    internal partial class Fbd
    {
        public virtual bool DispPageBreaks
        {
            [return: MarshalAs(UnmanagedType.U1)] get { return GetValue("DispPageBreaks", default(bool)); }
            [param: MarshalAs(UnmanagedType.U1)] set { SetValue("DispPageBreaks", value); }
        }
    }
}
