// Written from its callers: the direction a line drawn from the cursor cell runs in (the modelers' ChangeConnectLines and its checks).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common
{
    internal enum ConnectDirection
    {
        Left,
        Right,
        Up,
        Down,
    }
}
