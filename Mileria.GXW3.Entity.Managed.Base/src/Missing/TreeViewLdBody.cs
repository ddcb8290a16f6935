// Written from its callers (the ladder editor's statement tree): the navigation tree's item of a
// ladder body, under which the body's statements stand, as IStBody is an ST body's.
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView
{
    public interface ILdBody : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
        /// <summary>Hands the jump position left on the item for the body's editor (key/value pairs) into
        /// jumpInfo and clears it, so each jump is taken once (the ladder editor's GetJumpInfo).</summary>
        void PopJumpInfo(System.Collections.Generic.Dictionary<string, string> jumpInfo);
    }
}
