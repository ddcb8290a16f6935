// Stand-in for the Infragistics Windows Forms suite (not served by NuGet): the shared and
// appearance types the print preview dialog (282) uses, on plain .NET and Windows Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Infragistics.Shared
{
    /// <summary>Replacement strings by resource name; null when a name has none.</summary>
    public class ResourceCustomizer
    {
        private readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        public void SetCustomizedString(string name, string text) { strings[name] = text; }
        public string GetCustomizedString(string name) => strings.TryGetValue(name, out var text) ? text : null;
    }

    public class PropChangeInfo
    {
        public PropChangeInfo(object source, object propId, PropChangeInfo trigger) { Source = source; PropId = propId; Trigger = trigger; }
        public object Source { get; }
        public object PropId { get; }
        public PropChangeInfo Trigger { get; }
    }
}

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum DropDownListAlignment { Default, Left, Right, Center }
    public enum DropDownStyle { Default, DropDown, DropDownList }

    public class FontData
    {
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
    }

    /// <summary>
    /// AppearanceBase carries only FontData in this stub, while Infragistics appearances also hold
    /// colours, images, borders and alignment; none of these appearance objects change how anything
    /// is drawn here.
    /// </summary>
    public class AppearanceBase { public FontData FontData { get; } = new FontData(); }
    public class Appearance : AppearanceBase { }

    /// <summary>Resolved appearance values; CreateFont applies the set font values over a base font.</summary>
    public class AppearanceData
    {
        public FontData FontData { get; } = new FontData();
        public Font CreateFont(Font baseFont) => new Font(FontData.Name ?? baseFont.FontFamily.Name, FontData.SizeInPoints > 0 ? FontData.SizeInPoints : baseFont.SizeInPoints, baseFont.Style);
    }

    public class AppearancesCollection : Collection<AppearanceBase> { }

    public class PropertyChangedEventArgs : EventArgs
    {
        public PropertyChangedEventArgs(Shared.PropChangeInfo changeInfo) { ChangeInfo = changeInfo; }
        public Shared.PropChangeInfo ChangeInfo { get; }
    }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public override string ToString() => DisplayText;
    }

    public class ValueListItemsCollection : Collection<ValueListItem>
    {
        public ValueListItem Add(object dataValue, string displayText) { var item = new ValueListItem(dataValue, displayText); Add(item); return item; }
    }

    /// <summary>A list of value/text pairs shown by a combo tool.</summary>
    public class ValueList
    {
        public ValueList() { }
        public ValueList(int key) { }
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
        public AppearanceBase Appearance { get; } = new Appearance();
        public AppearancesCollection Appearances { get; } = new AppearancesCollection();
        public AppearanceBase AutoSuggestHighlightAppearance { get; } = new Appearance();
        public AppearanceBase AutoSuggestHighlightSelectedAppearance { get; } = new Appearance();
        public AppearanceBase DropDownResizeHandleAppearance { get; } = new Appearance();
        public DropDownListAlignment DropDownListAlignment { get; set; }
    }
}

namespace Infragistics.Win.Misc { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinPrintPreviewDialog { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinScrollBar { public enum ScrollMode { Default, Deferred, Immediate, SinglePageScroll } }
