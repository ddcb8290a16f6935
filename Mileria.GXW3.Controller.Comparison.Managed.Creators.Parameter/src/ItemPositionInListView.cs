namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Parameter
{
    /// <summary>The columns of the parameter result list, by position (group, category, item, result).</summary>
    public enum ItemPositionInListView
    {
        /// <summary>The group column; its cell keeps the row's jump information.</summary>
        ITEM_GROUP = 0,
    }
}
