// Missing from this assembly's files: the cell kinds the IP address setting dialogs (043, 060,
// 085, 087) colour their grid cells by. The dialogs came from different versions and spell some
// kinds differently (Nomal/Normal, Masked/Mask); those names point at the same kind.
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public enum CellType
    {
        Normal = 0,
        Default = 1,
        Mask = 2,
        Error = 3,
        Total = 4,
        Readonly = 5,
        MaxVariable = 6,
        Nomal = Normal,
        Masked = Mask,
        /// <summary>A safety program's cell (269's FB file selection).</summary>
        SafetyMark = 7,
        /// <summary>The program setting editor's (269) row number column and its played-back cells.</summary>
        Header = 8,
        Playback = 9,
    }
}
