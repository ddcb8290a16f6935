using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ReferenceData.Managed.Label
{
    /// <summary>
    /// One node of a label's instance node tree (GetInstanceNodes): the label's name, the device it
    /// is assigned to and the keys of its member nodes in the same tree.
    /// </summary>
    public class InstanceNode
    {
        public string labelName;

        public string device;

        public List<ulong> children = new List<ulong>();
    }
}
