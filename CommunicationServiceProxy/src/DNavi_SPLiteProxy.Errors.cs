/*
 * Exposes the navigator's last error and a title kept under the "Title" key of its Settings. Each
 * method reads Navigator once into a local, fails through Fail when it is null and returns 0
 * otherwise; title reads and writes lock Settings.
 */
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
    
        /// <summary>The title given to the navigator's files, as set.</summary>
        public virtual int SetTitle( string szTitle )
        {
            DataNavigator navi = Navigator;
            if (navi == null) return Fail();
            lock (navi.Settings) navi.Settings["Title"] = szTitle;
            return 0;
        }

        public virtual int GetTitle( ref string szTitle )
        {
            DataNavigator navi = Navigator;
            object title;
            if (navi == null) return Fail();
            // A title that was never set makes GetTitle fail rather than hand back null.
            lock (navi.Settings) if (!navi.Settings.TryGetValue("Title", out title)) return Fail();
            szTitle = (string)title;
            return 0;
        }
    }
}
