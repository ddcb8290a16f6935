namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel
{
    /// <summary>The tree location of a function block's box (ladder converter front end, 123).</summary>
    public class FunctionBlockTreeLocation : LadderTreeLocation
    {
        public FunctionBlockTreeLocation(params int[] path) : base(path)
        {
        }
    }

    /// <summary>The tree location of a function's box (ladder converter front end, 123).</summary>
    public class FunctionTreeLocation : LadderTreeLocation
    {
        public FunctionTreeLocation(params int[] path) : base(path)
        {
        }
    }
}
