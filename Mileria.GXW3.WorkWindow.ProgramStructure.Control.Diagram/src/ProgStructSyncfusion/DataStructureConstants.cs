/*
 * Holds the fixed sizes, colours, fonts and counts used to lay out and draw the data structure
 * diagram. Most values are public static readonly fields copied from a private field, all set up
 * when the type is first used. The two label lengths are derived from the grid length and margin,
 * so changing those two also changes the label sizes.
 */
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    public static class DataStructureConstants
    {

        /// <summary>
        /// Static initializers run top to bottom, so each private field has to stay above the
        /// public field that copies it; placed below, the public field would keep the default zero,
        /// null or empty value.
        /// </summary>
        private static readonly float _fontSize = 8.0f;
        public static readonly float FontSize = _fontSize;

        private static readonly float _gridLength = 128.0f;
        public static readonly float GridLength = _gridLength;

        private static readonly Color _lineColor = Color.Black;
        public static readonly Color LineColor = _lineColor;

        private static readonly float _lineWidth = 1.0f;
        public static readonly float LineWidth = _lineWidth;

        private static readonly float _margin = 5.0f;
        public static readonly float Margin = _margin;



        public static readonly Color SelectedLineColor = Color.LightSalmon;


        public static readonly float SelectedLineWidth = 2.0f;



        /// <summary>
        /// The caption font name is read once, when the type is initialized, so a later change of
        /// the system font is not picked up.
        /// </summary>
        private static readonly string _fontName = SystemFonts.CaptionFont.Name;
        public static readonly string FontName = _fontName;




        private static readonly SizeF _expandButtonSize = new SizeF(15.0f, 15.0f);
        public static readonly SizeF ExpandButtonSize = _expandButtonSize;



        private static readonly SizeF _pouIconSize = new SizeF(15.0f, 15.0f);
        public static readonly SizeF PouIconSize = _pouIconSize;



        private static readonly Color _rectangleColor = Color.White;
        public static readonly Color RectangleColor = _rectangleColor;



        private static readonly Color _dataRectangleColor = Color.PowderBlue;
        public static readonly Color DataRectangleColor = _dataRectangleColor;



        private static readonly Color _selectedDataRectangleColor = Color.PaleGreen;
        public static readonly Color SelectedDataRectangleColor = _selectedDataRectangleColor;



        /// <summary>
        /// Grid length less a margin on both sides: 128 - 2 * 5 = 118. It reads _gridLength and
        /// _margin, which therefore must be declared above it.
        /// </summary>
        private static readonly float _commentLabelLength =
            _gridLength - 2.0f * _margin;
        public static readonly float CommentLabelLength = _commentLabelLength;

        /// <summary>
        /// Half of that inner width: (128 - 2 * 5) / 2 = 59.
        /// </summary>
        private static readonly float _labelLength = (_gridLength - 2.0f * _margin) / 2.0f;
        public static readonly float LabelLength = _labelLength;

        /// <summary>
        /// With no alpha given, this grey is fully opaque.
        /// </summary>
        private static readonly Color _separatorLineColor = Color.FromArgb(192, 192, 192);
        public static readonly Color SeparatorLineColor = _separatorLineColor;

        private static readonly float _separatorLineWidth = 1.0f;
        public static readonly float SeparatorLineWidth = _separatorLineWidth;

        private static readonly int _localLabelMaxNum = 20;
        public static readonly int LocalLabelMaxNum = _localLabelMaxNum;

        private static readonly int _grobalLabelMaxNum = 50;
        public static readonly int GrobalLabelMaxNum = _grobalLabelMaxNum;

        /// <summary>
        /// Alpha 128 of 255 leaves both connection point colours about half transparent.
        /// </summary>
        private static readonly Color _normalConnectionPointColor = Color.FromArgb(128, Color.MediumAquamarine);
        public static readonly Color NormalConnectionPointColor = _normalConnectionPointColor;

        private static readonly Color _notConnectableConnectionPointColor = Color.FromArgb(128, Color.IndianRed);
        public static readonly Color NotConnectableConnectionPointColor = _notConnectableConnectionPointColor;

        /// <summary>
        /// Alpha 154 of 255 is about 60% opacity; the shadow fill below uses 102, about 40%.
        /// </summary>
        private static readonly Color _shadowLineColor = Color.FromArgb(154, Color.Black);
        public static readonly Color ShadowLineColor = _shadowLineColor;

        private static readonly Color _shadowColor = Color.FromArgb(102, Color.Black);
        public static readonly Color ShadowColor = _shadowColor;

        private static readonly float _resizableWidth = 2.0f;
        public static readonly float ResizableWidth = _resizableWidth;

        /// <summary>Declare for 0159-2</summary>
        private static readonly int _maxWidthCellCount = 30;
        public static readonly int MaxWidthCellCount = _maxWidthCellCount;

        /// <summary>Declare for 0159-2</summary>
        private static readonly int _minWidthCellCount = 4;
        public static readonly int MinWidthCellCount = _minWidthCellCount;


    }
}
