/*
 * Plain holder pairing an instance name with a tree view ID number.
 */
using System;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public class SELECTED_INSTANCE
    {
        public String szInstanceName;
        public ulong nTreeViewID;

        public SELECTED_INSTANCE()
        {
        }
    }
}
