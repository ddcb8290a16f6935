// The rotary cutter profile data element (type RotaryCutter, profile type 123), the cam data
// element's sibling: the profile data editor (237) holds it when it edits a rotary cutter profile.
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public interface IRotaryCutter : IOperateProfileData
    {
    }
}
