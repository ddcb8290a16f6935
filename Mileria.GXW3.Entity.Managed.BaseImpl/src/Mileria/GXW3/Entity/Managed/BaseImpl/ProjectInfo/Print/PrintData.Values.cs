/*
 * Keeps five print layout numbers on the element, each read and written under a key equal to its
 * property name. A getter passes its type's zero as the fallback. A setter stores the new value
 * straight through SetValue, with no range check.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
using Mileria.GXW3.Entity.Managed.Framework;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    /// <summary>The settings of this element, stored on it under their names.</summary>
    public partial class PrintData
    {
        /// <summary>
        /// A float, so the fallback is 0.0; the value is not rounded on the way in or out.
        /// </summary>
        public virtual float FontHeight
        {
            get { return GetValue("FontHeight", default(float)); }
            set { SetValue("FontHeight", value); }
        }

        public virtual int HeaderOffset
        {
            get { return GetValue("HeaderOffset", default(int)); }
            set { SetValue("HeaderOffset", value); }
        }

        public virtual int PageSizeCacheStatus
        {
            get { return GetValue("PageSizeCacheStatus", default(int)); }
            set { SetValue("PageSizeCacheStatus", value); }
        }

        public virtual int PrintPageHeight
        {
            get { return GetValue("PrintPageHeight", default(int)); }
            set { SetValue("PrintPageHeight", value); }
        }

        public virtual int PrintPageWidth
        {
            get { return GetValue("PrintPageWidth", default(int)); }
            set { SetValue("PrintPageWidth", value); }
        }
    }
}
