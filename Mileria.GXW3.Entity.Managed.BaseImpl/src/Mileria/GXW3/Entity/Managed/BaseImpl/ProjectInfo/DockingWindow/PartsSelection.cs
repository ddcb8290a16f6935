// The project's parts selection element (DockingWindow.Types.PartsSelection), whose updates the ST
// editor (239) and the auto-complete controller (147) follow; no part implemented IPartsSelection.
// Its category is a value of the element, saved with the project.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.DockingWindow
{
    /// <summary>
    /// プロジェクト.PartsSelection
    /// </summary>
    public class PartsSelection
        : Mileria.GXW3.Entity.Managed.Framework.Element, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow.IPartsSelection
    {
        public virtual string Category
        {
            get { return GetValue("Category", ""); }
            set { SetValue("Category", value); }
        }
    }
}
