// Written from its caller: LadderViewException carries one; no caller names a member.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common
{
    /// <summary>
    /// Error kind carried by LadderViewException.
    /// </summary>
    public enum EDITOR_ERROR_TYPE
    {
    }
}
