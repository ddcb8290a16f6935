// What the IL to FBD converter calls and the part does not hold, written from its callers: the
// pending temporary value of an output that feeds more than one input, and the lookup of a
// variable by name (the POU's own variables first, then the project's global ones).
using System;
using System.Linq;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>A value held in a temporary variable while a network is converted.</summary>
    internal class TmpVarData
    {
        /// <summary>The local id of the box whose output the variable takes; -1 when none is pending.</summary>
        public int SrcId { get; set; }

        /// <summary>The box stack's depth when the value was taken; -1 when none is pending.</summary>
        public int StackIdLevel { get; set; }

        /// <summary>Whether the variable is already declared in the POU's header.</summary>
        public bool AddedToHeader { get; set; }

        /// <summary>Where the variable's output box goes.</summary>
        public int InsertPositionX { get; set; }

        /// <summary>Where the variable's output box goes.</summary>
        public int InsertPositionY { get; set; }

        /// <summary>The formal parameter of the source's output.</summary>
        public string FormalParameter { get; set; }
    }

    public partial class ILBodyConverter
    {
        /// <summary>The variable of that name (case ignored): the POU's own first, then the project's global ones; null when none.</summary>
        private Variable FindVariable(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            Variable found = null;
            if (pou != null && pou.Header != null)
            {
                found = pou.Header.FirstOrDefault(v => string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase));
            }
            if (found == null && manager != null && manager.ProjectData != null && manager.ProjectData.GVL != null)
            {
                found = manager.ProjectData.GVL.Where(g => g.GlobalVars != null).SelectMany(g => g.GlobalVars)
                    .FirstOrDefault(v => string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase));
            }
            return found;
        }
    }
}
