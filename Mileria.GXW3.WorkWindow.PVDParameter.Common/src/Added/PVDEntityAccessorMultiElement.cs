namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// The entity accessor of an editor whose columns are several elements (the axes of an axis
    /// folder): the data element is found as the base finds it; the column widths stay the
    /// editor's defaults, which the base accessor keeps as given.
    /// </summary>
    public class PVDEntityAccessorMultiElement : PVDEntityAccessor
    {
    }
}
