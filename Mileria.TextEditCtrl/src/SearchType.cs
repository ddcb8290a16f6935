using ActiproSoftware.SyntaxEditor;

namespace Mileria.TextEditCtrl
{
    /// <summary>
    /// Numbers kept equal to FindReplaceSearchType so a cast between them holds.
    /// </summary>
    public enum SearchType
    {
        Normal = 0,
        RegularExpression = 1,
        Wildcard = 2,
    }
}
