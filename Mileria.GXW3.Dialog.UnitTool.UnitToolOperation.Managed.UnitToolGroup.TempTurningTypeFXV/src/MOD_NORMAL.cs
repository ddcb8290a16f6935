namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    /// <summary>
    /// The control modes the tuning and monitor registration dialogs choose their parameter set
    /// by (written: the first commit names them, no part holds them). The four normal-control modes
    /// come first, then the four heat/cool modes, as MODE_KIND lays out its normal and heat/cool
    /// kinds.
    /// </summary>
    public enum MOD_NORMAL : short
    {
        REV_NOR_MODE = 0,
        MAN_NOR_MODE = 1,
        MAN_RATIO_MODE = 2,
        REV_RATIO_MODE = 3,
        HEAT_COOL_PID_MODE = 4,
        HEAT_COOL_PIDLC_MODE = 5,
        HEAT_COOL_SINGLE_CIRCLE_MODE = 6,
        HEAT_COOL_GAINLIMIT_MODE = 7,
    }
}
