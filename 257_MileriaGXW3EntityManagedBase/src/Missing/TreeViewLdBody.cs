// Written from its callers (the ladder editor's statement tree): the navigation tree's item of a
// ladder body, under which the body's statements stand, as IStBody is an ST body's.
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView
{
    public interface ILdBody : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }
}
