using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Framework;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Option
{
    /// <summary>The settings of this element, stored on it under their names.</summary>
    public partial class LadderOption
    {
        public virtual Monitor_Value MonValueDispMode
        {
            get { return GetValue("MonValueDispMode", default(Monitor_Value)); }
            set { SetValue("MonValueDispMode", value); }
        }
    }
}
