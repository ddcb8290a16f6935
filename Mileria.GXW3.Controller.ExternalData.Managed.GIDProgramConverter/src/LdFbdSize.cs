namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Constant data for ladder block/next.
    /// </summary>
    public class LdFbdSize
    {
        /// <summary>
        /// The height of one grid.
        /// </summary>
        public const int GridHeight = 4;
        /// <summary>
        /// The width of one grid.
        /// </summary>
        public const int GridWidth = 5;

        /// <summary>
        /// The minimum width of the block box.
        /// </summary>
        public const int MinBoxWidth = 13;
        /// <summary>
        /// The minimum size of the block box(function, function block, contact, coil, Varin, Varout, jump, return)
        /// ( = block height(figure) + 1 grid)
        /// ( = 2 grids).
        /// </summary>
        public const int MinBoxHeight = 8;
        /// <summary>
        /// The top border.
        /// </summary>
        public const int TopBorder = 2 * GridHeight;
        /// <summary>
        /// The left border.
        /// </summary>
        public const int LeftBorder = 1 * GridWidth;
    }
}
