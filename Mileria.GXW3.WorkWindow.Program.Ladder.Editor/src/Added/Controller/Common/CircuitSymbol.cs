// Written from its callers: the controller's instruction symbols, read through ToString() as the instruction names the modelers write and compare.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common
{
    internal enum CircuitSymbol
    {
        MEP,
        MEF,
        LDI,
        LD,
        LDPI,
        LDFI,
        LDP,
        LDF,
        INV,
        FEND,
        EGF,
        EGP,
        RST,
        SET,
        OUT,
    }
}
