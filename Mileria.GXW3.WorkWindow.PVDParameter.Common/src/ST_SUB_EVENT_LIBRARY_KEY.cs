/*
 * Key made of a 64-bit element ID and a node ID.
 */
using System;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public struct ST_SUB_EVENT_LIBRARY_KEY
    {
        public UInt64 llElementID;
        public uint dwNodeID;
    };
}
