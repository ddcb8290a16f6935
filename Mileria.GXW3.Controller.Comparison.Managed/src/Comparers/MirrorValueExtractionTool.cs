// The verify viewer's (254's) caller and data kind codes as the comparers pass them to
// TalderoManager (options /O: and /D:); in no part of the first commit under these names. The
// numbers are the viewer's: caller 1 is the suite, data kind 2 a ladder program.
namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers
{
    /// <summary>Which program asks the verify viewer (its /O: option).</summary>
    public enum MirrorValueExtractionToolCaller
    {
        ProgramComparisonExecute = 1,
    }

    /// <summary>The kind of data in the verify files (the viewer's /D: option).</summary>
    public enum MirrorValueExtractionToolDataType
    {
        LadderProgram = 2,
    }
}
