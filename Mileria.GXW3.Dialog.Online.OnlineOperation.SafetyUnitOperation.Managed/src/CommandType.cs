/*
 * Lists the kinds of command an operation can request, numbered from zero.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    /// <summary>
    /// コマンド種別
    /// </summary>
    public enum CommandType : int
    {
        Update = 0,
        Valid = 1,
        Invalid = 2,
        LEDStart = 3,
        LEDStop = 4,
    }
}
