// Stand-in for Syncfusion.Windows.Forms.Diagram (Essential Diagram for Windows Forms): the enums the
// navigator's diagram parts use. Values are this stand-in's own.
namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>Unit in which a diagram model measures positions and sizes.</summary>
    public enum MeasureUnits
    {
        Pixel,
        Point,
        Millimeter,
        Display,
        World,
        Model,
        Px,
        Default,
        Pixels,
        Inch,
    }

    /// <summary>Where a port stands on its node.</summary>
    public enum Position
    {
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        Center,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
        Custom,
        Absolute,
        Free,
        Right,
        RIGHT_TOP,
        RIGHT_BOTTOM,
        OuterBottom,
        LowerMiddle,
        Left,
    }
}
