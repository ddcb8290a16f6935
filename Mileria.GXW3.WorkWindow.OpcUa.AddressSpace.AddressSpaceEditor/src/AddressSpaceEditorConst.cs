/*
 * Enumerations for the address space editor. They map PLC type names to OPC UA built-in data type
 * node ids, define access level bytes, give bit flags for a variable's role, and number the list
 * view columns.
 */
using System;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor
{
    /// <summary>
    /// Address Space Editors's const values
    /// </summary>
    public enum DataTypeOpcUaNodeId : uint {
        BOOL   = 1,
        INT    = 4,
        WORD   = 5,
        DINT   = 6,
        DWORD  = 7,
        REAL   = 10,
        String = 12,
    }

    public enum AccessLevel : byte
    {
        ReadOnly    = 0x01,
        /// <summary>
        /// 0x03 is the read bit 0x01 combined with the write bit 0x02.
        /// </summary>
        ReadWrite   = 0x03,
    }

    [Flags]
    public enum varInfoEnum : byte {
        instance_declaration = 0x01,
        structure_member     = 0x02,
        classVarInput        = 0x04,
        classVarOutput       = 0x08,
        /// <summary>
        /// 0x0c is classVarInput (0x04) | classVarOutput (0x08), so an InOut value also passes a
        /// check for either single flag.
        /// </summary>
        classVarInOut        = 0x0c,
        classVarPublic       = 0x10,
    }

    /// <summary>
    /// Values are zero-based column positions in the editor's list view.
    /// </summary>
    internal enum ListViewColumns
    {
        CheckBox     = 0,
        Name         = 1,
        AccessRights = 2,
        MaxAge       = 3,
    }
}
