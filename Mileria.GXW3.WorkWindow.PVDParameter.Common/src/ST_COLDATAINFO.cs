/*
 * Links a grid column name to a 64-bit element ID.
 */
using System;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public struct ST_COLDATAINFO
    {
        public UInt64 llElementID;
        public string szColName;
    };
}
