namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    /// <summary>
    /// [Summary]
    ///   Represent the delegate for font and color changed event.
    /// </summary>
    /// <param name="sender">the object representing the event.</param>
    /// <param name="e">an object containing event data.</param>
    internal delegate void ColorFontChangeEventHandler(object sender, ColorFontChangeEventArgs e);

    /// <summary>
    /// [Summary]
    ///   Represent the colored object.
    /// </summary>
    public enum ColorTargetType
    {
        /// <summary>
        /// [Summary]
        ///   Normal text color.
        /// </summary>
        NormalText = 0,
        
        /// <summary>
        /// [Summary]
        ///   Normal text background color.
        /// </summary>
        NormalBack = 1,

        /// <summary>
        /// [Summary]
        ///   Monitor value color.  
        /// </summary>
        MonitorValue = 2,

        /// <summary>
        /// [Summary]
        ///   Error text underline color.
        /// </summary>
        ErrorUnderline = 3, 

        /// <summary>
        /// [Summary]
        ///   Cross-reference text color.
        /// </summary>
        CrossReference = 4,

        /// <summary>
        /// [Summary]
        ///   Keyword color.
        /// </summary>
        Keyword = 5,

        /// <summary>
        /// [Summary]
        ///   Operator color.
        /// </summary>
        Operator = 6,

        /// <summary>
        /// [Summary]
        ///   Comment color.
        /// </summary>
        Comment = 7,

        /// <summary>
        /// [Summary]
        ///   Constant value colors.
        /// </summary>
        ConstantValue = 8, 

        /// <summary>
        /// [Summary]
        ///   Constant string color.
        /// </summary>
        ConstantString = 9,

        /// <summary>
        /// [Summary]
        ///   Devices color.
        /// </summary>
        Device = 10,

        /// <summary>
        /// [Summary]
        ///   Global Label color.
        /// </summary>
        GlobalLabel = 11,

        /// <summary>
        /// [Summary]
        ///   Local label color.
        /// </summary>
        LocalLabel = 12,

        /// <summary>
        /// [Summary]
        ///   Line number text color.
        /// </summary>
        LineNumberText = 13,

        /// <summary>
        /// [Summary]
        ///   Collapse text (*/*) color. 
        /// </summary>
        CollapseText = 14,

        /// <summary>
        /// [Summary]
        ///   Outline appeared around the collapse text.
        /// </summary>
        Outline = 15,

        /// <summary>
        /// [Summary]
        ///   The color of marking on the current line.
        /// </summary>
        CurrentLineHighlight = 16,

        /// <summary>
        /// [Summary]
        ///   The color of open standard safety.
        /// </summary>
        StandardSafety = 17,

        /// <summary>
        /// [Summary]
        ///   The color of open text of brackets.
        /// </summary>
        BracketHighlightText = 18,

        /// <summary>
        /// [Summary]
        ///   The color of back color of brackets.
        /// </summary>
        BracketHighlightBack = 19,

        /// <summary>
        /// [Summary]
        ///   The color of marking of line modification.
        /// </summary>
        LineModificationMarkingUnsaved = 20,

        /// <summary>
        /// [Summary]
        ///   Incremental search highlight color.
        /// </summary>
        IncrementalSearchHighlight = 21,

       /// <summary>
        /// [Summary]
        ///   Normal text color for comparing view.
        /// </summary>
        ComparisonNormalText = 100,

        /// <summary>
        /// [Summary]
        ///   Normal text background color for comparing view.
        /// </summary>
        ComparisonNormalBack = 101,

        /// <summary>
        /// [Summary] 
        ///   Diff text color for comparing target pane.
        /// </summary>
        ComparisonDiffText = 102,

        /// <summary>
        /// [Summary] 
        ///   Diff text background color for comparing target pane.
        /// </summary>
        ComparisonDiffBack = 103,

        /// <summary>
        /// [Summary]
        ///   Source pane diff text color for comparing view.
        /// </summary>
        ComparisonDiffSrc = 104,

        /// <summary>
        /// [Summary] 
        ///   Source pane diff text background color for comparing view.
        /// </summary>
        ComparisonSrcBack = 105,

        /// <summary>
        /// [Summary]
        ///   Destination pane diff text color for comparing view.
        /// </summary>
        ComparisonDiffDes = 106,

        /// <summary>
        /// [Summary] 
        ///   Destination pane diff text background color for comparing view.
        /// </summary>
        ComparisonDestBack = 107,

        /// <summary>
        /// [Summary] 
        ///   ComparisonInvalidBack text background color for comparing view.
        /// </summary>
        ComparisonInvalidBack = 108,

        // Targets the ladder editor's inline ST (IST) colours name (another version's members,
        // appended): a highlighted illegal element and the separator between elements.
        IllegalHighlight,
        ElementSeparator,
    }
}
