using System;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class DNavi_SPLiteProxy
    {
        /// <summary>The navigator's last error.</summary>
        public virtual int GetLastError(ref uint ulErrorCode)
        {
            DataNavigator navi = Navigator;
            if (navi == null) return Fail();
            ulErrorCode = (uint)navi.LastError;
            return 0;
        }
    }
}
