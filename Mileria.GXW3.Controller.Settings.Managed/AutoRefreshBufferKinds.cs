// The CIP safety unit's auto-refresh buffer coding: the buffer kind in bits 0-3 and the port in
// bits 4-5 of the buffer item kind the command tool dialog hands the unit controller.
namespace Mileria.GXW3.Controller.Settings.Managed
{
    /// <summary>Kind of a class 1 auto-refresh buffer.</summary>
    public enum AUTO_REFRESH_BUFFER_KIND : uint
    {
        CLASS1_FOR_FX5U = 0,
        CLASS1_INPUT_FOR_FX5U = 1,
        CLASS1_OUTPUT_FOR_FX5 = 2,
    }

    /// <summary>Ethernet port of a buffer.</summary>
    public enum PORT_NUMBER : uint
    {
        M1 = 0,
        M2 = 1,
    }
}
