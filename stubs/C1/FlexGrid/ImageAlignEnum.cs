// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid): where a cell style places a cell's image.
namespace C1.Win.C1FlexGrid
{
    public enum ImageAlignEnum
    {
        LeftTop, LeftCenter, CenterCenter, CenterBottom
    }
}
