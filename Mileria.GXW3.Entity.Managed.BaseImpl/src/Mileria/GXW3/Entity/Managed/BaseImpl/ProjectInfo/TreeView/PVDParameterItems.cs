// The navigation tree's items that open the PVD windows (242, 240, 241): no part held their
// classes. Each is a plain tree item (the axis folder's a category); the plug-in name the window's
// grid data is read for is the item's own (GetPluginName).
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView
{
    /// <summary>The motion system parameter's item.</summary>
    public class MotionSystemParameter : TreeViewItem
    {
    }

    /// <summary>The add-on parameter's item.</summary>
    public class AddonParameter : TreeViewItem
    {
    }

    /// <summary>An axis's item.</summary>
    public class Axis : TreeViewItem
    {
    }

    /// <summary>The axis folder's item, its axes' items in display order.</summary>
    public class AxisFolder : TreeViewCategory
    {
    }
}
