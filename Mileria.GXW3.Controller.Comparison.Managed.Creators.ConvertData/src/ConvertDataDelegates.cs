// The page's delegates, in no part of the first commit; the ladder (117) and diagram (115) pages
// declare the same two in their own namespaces.
namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.ConvertData
{
    /// <summary>Called to move to the entry at the given index.</summary>
    public delegate void Jump(int index);

    /// <summary>Called after a view setting changes so the view can update.</summary>
    public delegate void ViewSettingChange();
}
