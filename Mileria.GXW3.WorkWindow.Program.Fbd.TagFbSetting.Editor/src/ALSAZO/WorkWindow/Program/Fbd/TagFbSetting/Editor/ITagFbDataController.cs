/*
 * Declares a single read-only bool flag, with only a getter for implementers.
 */
namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    public interface ITagFbDataController
    {
        bool TagFbSettingChange { get; }
    }
}
