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
        /// <summary>A cell showing its default value (269's tracking device range).</summary>
        DefaultValue = 8,
        /// <summary>A cell whose value is accepted with a warning (269's tracking device range).</summary>
        Warning = 9,
        /// <summary>A cell with nothing to set (269's global device range).</summary>
        Disable = 10,
        /// <summary>An empty cell (269's latch setting).</summary>
        Empty = 11,
        /// <summary>The network link refresh editor's (269) cells: a value at its default, a combo cell, a text cell.</summary>
        NonDefault = 12,
        ComboBox = 13,
        TextBox = 14,
        /// <summary>The program setting editor's (269) row number column and its played-back cells.</summary>
        Header = 15,
        Playback = 16,
    }
}
