/*
 * Grid block for a function composite. It passes a FunctionGrid, a composite and a new
 * FunctionCompositeGridGeometry to the base grid. The composite is either built from the grid's
 * Function and a label database or supplied ready-made. Id is stored on the composite, so setting
 * it here also changes the composite's Id.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
    public class FunctionCompositeGrid : PouCompositeGrid
    {
        public FunctionCompositeGrid(Id id, FunctionGrid functionBlockGrid, int requestedColSize, AbstractLabelDatabase db) :
            base(functionBlockGrid, new CircuitModel.Grid.FunctionComposite(id, functionBlockGrid.Function, db), requestedColSize, new FunctionCompositeGridGeometry())
        {
        }

        public FunctionCompositeGrid(Id id, FunctionGrid functionBlockGrid, int requestedColSize, CircuitModel.Grid.FunctionComposite composite) :
            base(functionBlockGrid, composite, requestedColSize, new FunctionCompositeGridGeometry())
        {
        }

        public override Id Id
        {
            get
            {
                return FunctionComposite.Id;
            }

            set
            {
                FunctionComposite.Id = value;
            }
        }

        public CircuitModel.Grid.FunctionComposite FunctionComposite
        {
            get { return PouComposite as CircuitModel.Grid.FunctionComposite; }
        }

        public CircuitModel.Grid.Function Function
        {
            get { return FunctionComposite.Function; }
        }

        public FunctionGrid FunctionGrid
        {
            get { return PouGrid as FunctionGrid; }
        }

        /// <summary>
        /// The hash uses the Function only. Equals also requires the base comparison to succeed.
        /// </summary>
        public override int GetHashCode()
        {
            return Function.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            FunctionCompositeGrid fcg = obj as FunctionCompositeGrid;
            return fcg != null && Function.Equals(fcg.Function) && base.Equals(obj);
        }
    }
}
