/*
 * Adds nothing to ComparisonListViewBase; diagram list views derive from it through this abstract
 * class.
 */
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Diagram
{
    /// <summary>
    /// 線図比較結果リストビューの中継クラス
    /// </summary>
    public abstract class DiagramListView : ComparisonListViewBase
    {
        public DiagramListView()
        {
        }
    }
}
