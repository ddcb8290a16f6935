// Written from their callers: the Tag fields DelDevClass...DelIsDevice of LDHtmlTag.cs, filled with LDHtml/LDMonitorHtml's get* methods.
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html
{
    /// <summary>Class name of the device div of a cell.</summary>
    internal delegate string devClass(ViewCell cell);

    /// <summary>Title (tool tip) of the device div of a cell.</summary>
    internal delegate string devTitle(ViewCell cell);

    /// <summary>Comment text of a cell.</summary>
    internal delegate string devComment(ViewCell cell);

    /// <summary>Text contents of a cell.</summary>
    internal delegate string devContents(ViewCell cell);

    /// <summary>Label text of a cell.</summary>
    internal delegate string devLabel(ViewCell cell);

    /// <summary>Device text of a cell.</summary>
    internal delegate string devDevice(ViewCell cell);

    /// <summary>Whether the cell's operand is a device (not a label or constant).</summary>
    internal delegate bool devIsDevice(ViewCell cell);
}
