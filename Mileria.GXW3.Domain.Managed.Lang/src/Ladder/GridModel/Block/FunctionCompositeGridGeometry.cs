/*
 * Geometry type for function composite grids. It adds nothing to its base.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
    public class FunctionCompositeGridGeometry : PouCompositeGridGeometry
    {
        public FunctionCompositeGridGeometry()
        {
        }
    }
}
