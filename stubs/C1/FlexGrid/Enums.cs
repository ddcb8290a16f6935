// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid), which NuGet does not serve:
// the enumerations the parts set on the grid.
using System;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Declares the grid's option enumerations as plain named constants; those marked Flags hold
    /// bit values meant to combine with a bitwise or, as TreeStyleFlags.Simple joins Lines (1) and
    /// Symbols (2) into 3.
    /// </summary>
    public enum AllowDraggingEnum { None, Columns, Rows, Both }
    public enum AllowResizingEnum { None, Columns, Rows, Both, ColumnsUniform, RowsUniform, BothUniform }
    public enum AllowSortingEnum { None, SingleColumn, MultiColumn, MoveColumn }
    public enum AllowMergingEnum { None, Free, RestrictRows, RestrictCols, RestrictAll, Spill, Nodes, FixedOnly, Custom }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum KeyActionEnum { None, MoveDown, MoveAcross, MoveAcrossOut, MoveDownOut }
    public enum ShowSortPositionEnum { None, Auto, AllColumns }
    public enum SelectionModeEnum { Default, Cell, CellRange, Row, RowRange, Column, ColumnRange, ListBox, MultiRange }
    public enum HighLightEnum { Never, Always, WithFocus }
    public enum FocusRectEnum { None, Light, Heavy, Solid, Inset, Raised }
    public enum ShowButtonsEnum { WithFocus, Always, Never, Editable, WhenEditing }
    public enum ShowThemedHeadersEnum { None = 0, Columns = 1, Rows = 2, Both = 3 }
    public enum PrintGridFlags { ActualSize = 0, ClipToPage = 1, FitToPageWidth = 2, FitToPage = 3, ExtendLastCol = 8 }
    public enum HitTestTypeEnum { None, Cell, ColumnHeader, RowHeader, TopLeft, EditButton }
    public enum TextAlignEnum
    {
        LeftTop, LeftCenter, LeftBottom, CenterTop, CenterCenter, CenterBottom,
        RightTop, RightCenter, RightBottom, GeneralTop, GeneralCenter, GeneralBottom
    }

    [Flags]
    public enum EditFlags : long { None = 0, AutoEdit = 1, AutoSearch = 2, MultiCheck = 4, CycleOnDoubleClick = 8, UseNumericEditor = 16, DelayedCommit = 32, ExitOnLeftRightKeys = 64, EnterOnKeyPress = 128, Default = 90, CycleOnTab = 256, UseMnemonic = 512, EditOnRequest = 1024, ClearSelectedRange = 2048, EditOnFocus = 4096, EditOnKeyDown = 8192, EditOnPaste = 16384, AdvancedKeys = 32768, Standard = Default, StartOnClick = 65536, ReadOnlyEdit = 131072, AutoSearchDelay = 262144, SelAllOnTab = 524288, KeyDown = 1048576, RaiseClickOnOpen = 2097152, All = 4194303, KeepSel = 4194304, DropDownEdit = 8388608, AllowDeleting = 16777216, AllowEditing = 33554432, AllowComboboxEditing = 67108864, ShowComboButton = 134217728, DefaultComboButtonUsage = 268435456, MultilineContent = 536870912, AllowFiltering = 1073741824, AllowNavigation = 2147483648, AllowValueTranslation = 4294967296, EditOnDblClickOrSelChar = 8589934592, ClickOnceCheck = 17179869184, NumericKeysOnEditorBtn = 34359738368 }

    [Flags]
    public enum AutoSizeFlags { None = 0, IgnoreHidden = 1, IgnoreMerged = 2, SameSize = 4 }

    [Flags]
    public enum ScrollFlags { None = 0, DelayedScroll = 1, ScrollByRowColumn = 2, AlwaysVisible = 4, ShowScrollTips = 8, ShowScrollLabels = 16, DragScroll = 32 }

    [Flags]
    public enum TreeStyleFlags { None = 0, Lines = 1, Symbols = 2, ButtonBar = 4, Leaf = 8, Opaque = 16, SimpleLeaf = Lines | Symbols | Leaf, Simple = Lines | Symbols, Complete = Lines | Symbols | ButtonBar | Leaf, CompleteLeaf = Complete }
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { None, FixedSingle, Fixed3D, Light3D, XpThemes }
}
