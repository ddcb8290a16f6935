// Written from its callers (the application add-on controller and read controller of this
// assembly): how a project is being opened when its add-ons are checked, an existing project
// (Normal) or one being created (Create).
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    public enum OpenProjectMode
    {
        Normal,
        Create
    }
}
