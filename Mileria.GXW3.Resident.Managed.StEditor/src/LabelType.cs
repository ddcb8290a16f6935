using System;

namespace Mileria.GXW3.Resident.Managed.StEditor
{
    /// <summary>
    /// Enum type for label definition type.
    /// </summary>
    public enum LabelType
    {
        /// <summary>
        /// Undefined type.
        /// </summary>
        Undefine = 0,
        /// <summary>
        /// Label defined local in FUN class, FB class, or local variable defined in program.
        /// </summary>
        Local = 1,
        /// <summary>
        /// Global label.
        /// </summary>
        Global = 2,
        /// <summary>
        /// Label can be defined in FUN class, FB class, or in program.
        /// </summary>
        FunctionOrLocal = 3,
    }
}
