// Missing from this assembly's files: the parameter window's own Group_ColorPattern, in the form the
// PVD parameter layer (286, Mileria.GXW3.WorkWindow.PVDParameter.Common) carries it.
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    // 色パターン定義
    public enum Group_ColorPattern
    {
        Default = 0,
        Error = 1,
        Select = 2,
        /// <summary>
        /// UnKnown colours an empty area instead of a group state.
        /// </summary>
        UnKnown = 3,        // 空き領域
        /// <summary>Patterns of the intelligent parameter window's tree (selected while expanded, error at default, disabled).</summary>
        AlwaysSelect = 4,
        DefaultError = 5,
        Disable = 6,
    }
}
