// The navigation tree's item of a ladder body (TreeView.ILdBody), whose children are the body's
// statement items; no part held its class.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView
{
    public class LdBody
        : TreeViewItem, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ILdBody
    {
        public virtual void PopJumpInfo(System.Collections.Generic.Dictionary<string, string> jumpInfo)
        {
            var pending = GetValue("JumpInfo", default(System.Collections.Generic.Dictionary<string, string>));
            if (pending == null) return;
            foreach (var pair in pending) jumpInfo[pair.Key] = pair.Value;
            SetValue("JumpInfo", null);
        }
    }
}
