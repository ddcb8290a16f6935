/*
 * Holds long ID lists for labels and for structures, each split into deleted, added and modified
 * IDs, so they can be passed by reference to the change notice dialog.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.SystemLabel.Managed
{
    public class SystemLabelLabelClearFlags
    {
        public List<long> DeleteLabelIDList { get; set; }

        public List<long> AddLabelIDList { get; set; }

        public List<long> ModifyLabelIDList { get; set; }

        /// <summary>
        /// Every list starts empty rather than null, so a receiver can append or iterate at once,
        /// though the public setters may still replace a list.
        /// </summary>
        public SystemLabelLabelClearFlags()
        {
            DeleteLabelIDList = new List<long>();
            AddLabelIDList = new List<long>();
            ModifyLabelIDList = new List<long>();
        }
    }

    public class SystemLabelStructureClearFlags
    {
        public List<long> DeleteStructureIDList { get; set; }

        public List<long> AddStructreIDList { get; set; }

        public List<long> ModifyStructureIDList { get; set; }

        public SystemLabelStructureClearFlags()
        {
            DeleteStructureIDList = new List<long>();
            AddStructreIDList = new List<long>();
            ModifyStructureIDList = new List<long>();
        }
    }
}
