// Missing from this assembly's files: the key type EventTransfer's child libraries use (element
// ID with child node number), in the form the PVD parameter layer (286) carries it.
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public partial class EventTransfer
    {
        public struct ST_SUB_EVENT_LIBRARY_KEY
        {
            public UInt64 llElementID;
            public uint dwNodeID;
        }
    }
}
