// Enumerations of the GXW2 LD/FBD body model (written from the converter's own uses).
using System;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter
{
    /// <summary>Kind of a body element.</summary>
    public enum Gxw2LdFbdElemType
    {
        Void,
        Box,
        Line,
        FixPoint
    }

    /// <summary>Kind of a box.</summary>
    public enum Gxw2LdFbdBoxType
    {
        Void,
        Comment,
        Label,
        LeftPowerRail,
        RightPowerRail,
        Contact,
        Coil,
        VarIn,
        VarOut,
        Jump,
        Return,
        Function,
        FunctionBlock
    }

    /// <summary>Flags of a box (held in 16 bits).</summary>
    [Flags]
    public enum Gxw2LdFbdBoxFlags : ushort
    {
        Void = 0,
        Negated = 0x0001,
        RisingEdge = 0x0002,
        FallingEdge = 0x0004,
        Set = 0x0008,
        Reset = 0x0010,
        Extensible = 0x0020
    }

    /// <summary>Direction of a box parameter; Null marks a table row that adds none.</summary>
    public enum Gxw2LdFbdParamDirection
    {
        Null,
        In,
        Out,
        InOut
    }

    /// <summary>Flags of a box parameter.</summary>
    [Flags]
    public enum Gxw2LdFbdParamFlags
    {
        Void = 0,
        Hidden = 0x0001
    }

    /// <summary>Direction of a pin.</summary>
    public enum Gxw2LdFbdPinDirection
    {
        In,
        Out
    }

    /// <summary>Flags of a pin.</summary>
    [Flags]
    public enum Gxw2LdFbdPinFlags
    {
        Void = 0,
        Negated = 0x0001,
        HasID = 0x0002
    }
}
