// Stand-in for the shared and appearance pieces of the Infragistics Windows Forms suite (third-party,
// not served by NuGet) that the print preview dialog library (part 282) uses: resource
// customizer, property change info, appearances and font data, value lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Shared
{
    /// <summary>Replacement texts for the library's own resource strings, by name.</summary>
    public class ResourceCustomizer
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public void SetCustomizedString(string name, string text)
        {
            this.texts[name] = text;
        }

        public string GetCustomizedString(string name)
        {
            string text;
            return this.texts.TryGetValue(name, out text) ? text : null;
        }

        public void ResetCustomizedString(string name)
        {
            this.texts.Remove(name);
        }
    }

    public class PropChangeInfo
    {
        public PropChangeInfo(object source, object propId, PropChangeInfo trigger)
        {
            this.Source = source;
            this.PropId = propId;
            this.Trigger = trigger;
        }

        public object Source { get; private set; }
        public object PropId { get; private set; }
        public PropChangeInfo Trigger { get; private set; }
    }
}

namespace Infragistics.Win
{
    using Infragistics.Shared;

    public enum DefaultableBoolean { Default, True, False }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum DropDownListAlignment { Default, Left, Right, Center }

    public class PropertyChangedEventArgs : EventArgs
    {
        public PropertyChangedEventArgs(PropChangeInfo changeInfo)
        {
            this.ChangeInfo = changeInfo;
        }

        public PropChangeInfo ChangeInfo { get; private set; }
    }

    public class FontData
    {
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
    }

    public class AppearanceBase
    {
        public FontData FontData { get; } = new FontData();
    }

    public class Appearance : AppearanceBase
    {
    }

    public class AppearanceData : AppearanceBase
    {
        /// <summary>A font like baseFont with this appearance's name and size where they are set.</summary>
        public Font CreateFont(Font baseFont)
        {
            string name = string.IsNullOrEmpty(this.FontData.Name) ? baseFont.FontFamily.Name : this.FontData.Name;
            float size = this.FontData.SizeInPoints > 0 ? this.FontData.SizeInPoints : baseFont.SizeInPoints;
            return new Font(name, size, baseFont.Style);
        }
    }

    public class AppearancesCollection : IEnumerable
    {
        private readonly List<AppearanceBase> items = new List<AppearanceBase>();

        public AppearanceBase Add(string key)
        {
            var appearance = new Appearance();
            this.items.Add(appearance);
            return appearance;
        }

        public IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }
    }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText)
        {
            this.DataValue = dataValue;
            this.DisplayText = displayText;
        }

        public object DataValue { get; set; }
        public string DisplayText { get; set; }

        public override string ToString()
        {
            return this.DisplayText;
        }
    }

    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();

        public int Count
        {
            get { return this.items.Count; }
        }

        public ValueListItem this[int index]
        {
            get { return this.items[index]; }
        }

        public ValueListItem Add(object dataValue, string displayText)
        {
            var item = new ValueListItem(dataValue, displayText);
            this.items.Add(item);
            return item;
        }

        public void Remove(ValueListItem item)
        {
            this.items.Remove(item);
        }

        public IEnumerator<ValueListItem> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.items.GetEnumerator();
        }
    }

    /// <summary>List of value/text pairs shown by a combo box tool.</summary>
    public class ValueList
    {
        public ValueList(int key)
        {
        }

        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
        public DropDownListAlignment DropDownListAlignment { get; set; }
        public AppearanceBase Appearance { get; } = new Appearance();
        public AppearancesCollection Appearances { get; } = new AppearancesCollection();
        public AppearanceBase AutoSuggestHighlightAppearance { get; } = new Appearance();
        public AppearanceBase AutoSuggestHighlightSelectedAppearance { get; } = new Appearance();
        public AppearanceBase DropDownResizeHandleAppearance { get; } = new Appearance();
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollMode { Default, SinglePageScroll, Continuous }
}
