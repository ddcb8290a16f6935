// Missing from this assembly's files: the input check modes of a high-speed input channel as
// ParameterHighSpeedIOItemController reads them from the I/O check table (its comments give the
// order: rise, fall, rise/fall, rise with pulse catch; 0 leaves the channel unmarked).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public enum InputCheckMode : uint
    {
        Rise = 1,
        Fall = 2,
        RiseFall = 3,
        RisePulseCatch = 4,
    }
}
