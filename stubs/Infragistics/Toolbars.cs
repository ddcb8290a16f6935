// Stand-in for the Infragistics toolbars and status bar: tools kept by key, shown as Windows Forms
// tool strips and a status strip.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007 }
    public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, TextOnlyInMenus, ImageAndText, TextOnlyAlways }
    [Flags] public enum RuntimeCustomizationOptions { None = 0, AllowAlwaysShowMenus = 1, AllowDocking = 2, AllowCustomizeDialog = 4, AllowToolbarsListMenu = 8 }

    public class ToolAppearances
    {
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public AppearanceBase AppearanceOnMenu { get; } = new Appearance();
        public AppearanceBase AppearanceOnRibbonGroup { get; } = new Appearance();
        public AppearanceBase AppearanceOnToolbar { get; } = new Appearance();
        public AppearanceBase HotTrackAppearance { get; } = new Appearance();
        public AppearanceBase HotTrackAppearanceOnMenu { get; } = new Appearance();
        public AppearanceBase HotTrackAppearanceOnRibbonGroup { get; } = new Appearance();
        public AppearanceBase HotTrackAppearanceOnToolbar { get; } = new Appearance();
        public AppearanceBase PressedAppearance { get; } = new Appearance();
        public AppearanceBase PressedAppearanceOnMenu { get; } = new Appearance();
        public AppearanceBase PressedAppearanceOnRibbonGroup { get; } = new Appearance();
        public AppearanceBase PressedAppearanceOnToolbar { get; } = new Appearance();
    }

    public class SharedProps
    {
        public string Caption { get; set; }
        public string Category { get; set; }
        public string ToolTipText { get; set; }
        public string AccessibleDescription { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public int Width { get; set; }
        public Shortcut Shortcut { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public bool ShowInCustomizer { get; set; } = true;
        public ToolAppearances AppearancesLarge { get; } = new ToolAppearances();
        public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
        public ToolAppearances AppearancesLarge { get; } = new ToolAppearances();
        public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();
    }

    /// <summary>A tool; tools with the same key share one SharedProps through their manager.</summary>
    public class ToolBase
    {
        private SharedProps shared = new SharedProps();
        public ToolBase(string key) { Key = key; }
        public string Key { get; }
        public SharedProps SharedProps => Manager?.Tools.FirstOrDefault(t => t.Key == Key && t != this)?.shared ?? shared;
        public SharedProps SharedPropsInternal => SharedProps;
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        public UltraToolbarsManager Manager { get; internal set; }
        /// <summary>The control the tool is shown on (its manager's form), null before.</summary>
        public Control Control => Manager?.DockWithinContainer;
        internal ToolStripItem Item;
        internal virtual ToolStripItem CreateItem() => new ToolStripButton(SharedProps.Caption ?? Key);
    }

    public class ButtonTool : ToolBase { public ButtonTool(string key) : base(key) { } }

    public class StateButtonTool : ButtonTool
    {
        public StateButtonTool(string key) : base(key) { }
        /// <summary>
        /// Checked is a plain property in this stub: clicking the tool raises ToolClick but never
        /// toggles it, whereas an Infragistics state button flips Checked on each click.
        /// </summary>
        public bool Checked { get; set; }
    }

    public class TextBoxTool : ToolBase
    {
        private string text = string.Empty;
        public TextBoxTool(string key) : base(key) { }
        public string Text { get => (Item as ToolStripControlHost)?.Text ?? text; set { text = value; if (Item != null) Item.Text = value; } }
        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }
        internal override ToolStripItem CreateItem()
        {
            var box = new ToolStripTextBox { Text = text, Width = SharedProps.Width > 0 ? SharedProps.Width : 60 };
            box.KeyDown += (s, e) => Manager?.RaiseToolKeyDown(this, e.KeyData);
            return box;
        }
    }

    public class ComboBoxTool : TextBoxTool
    {
        private int selectedIndex = -1;
        public ComboBoxTool(string key) : base(key) { }
        public ValueList ValueList { get; set; } = new ValueList();
        public DropDownStyle DropDownStyle { get; set; }
        public bool IsInEditMode { get; set; }
        public int SelectedIndex
        {
            get => Item is ToolStripComboBox box ? box.SelectedIndex : selectedIndex;
            set { selectedIndex = value; if (Item is ToolStripComboBox box && value < box.Items.Count) box.SelectedIndex = value; Manager?.RaiseToolValueChanged(this); }
        }
        public object Value => SelectedIndex >= 0 && SelectedIndex < ValueList.ValueListItems.Count ? ValueList.ValueListItems[SelectedIndex].DataValue : null;
        internal override ToolStripItem CreateItem()
        {
            var box = new ToolStripComboBox { DropDownStyle = DropDownStyle == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown, Width = SharedProps.Width > 0 ? SharedProps.Width : 80 };
            box.Items.AddRange(ValueList.ValueListItems.Cast<object>().ToArray());
            if (selectedIndex >= 0 && selectedIndex < box.Items.Count) box.SelectedIndex = selectedIndex;
            box.SelectedIndexChanged += (s, e) => Manager?.RaiseToolValueChanged(this);
            box.KeyDown += (s, e) => Manager?.RaiseToolKeyDown(this, e.KeyData);
            return box;
        }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { }
        public ToolsCollectionBase Tools { get; } = new ToolsCollectionBase();
        /// <summary>
        /// The popup shows as an empty drop-down button here, since its own Tools are never added
        /// to it, unlike Infragistics, where a popup menu tool lists its tools as a menu.
        /// </summary>
        internal override ToolStripItem CreateItem() => new ToolStripDropDownButton(SharedProps.Caption ?? Key);
    }

    public class ToolsCollectionBase : Collection<ToolBase>
    {
        public ToolBase this[string key] => this.FirstOrDefault(t => t.Key == key);
        internal UltraToolbarsManager Manager;
        protected override void InsertItem(int index, ToolBase item) { if (Manager != null) item.Manager = Manager; base.InsertItem(index, item); }
    }

    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean FillEntireRow { get; set; }
        public AppearanceBase Appearance { get; } = new Appearance();
        public AppearanceBase DockedAppearance { get; } = new Appearance();
        public AppearanceBase EditAppearance { get; } = new Appearance();
        public AppearanceBase FloatingAppearance { get; } = new Appearance();
        public AppearanceBase HotTrackAppearance { get; } = new Appearance();
        public AppearanceBase PressedAppearance { get; } = new Appearance();
        public AppearanceBase ToolAppearance { get; } = new Appearance();
    }

    public class UltraToolbar
    {
        public UltraToolbar(string key) { Key = key; }
        public string Key { get; }
        public ToolsCollectionBase Tools { get; } = new ToolsCollectionBase();
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
        public bool IsMainMenuBar { get; set; }
        public bool Visible { get; set; } = true;
        public bool ShowInToolbarList { get; set; } = true;
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
    }

    public class ToolbarsCollection : Collection<UltraToolbar>
    {
        public UltraToolbar this[string key] => this.FirstOrDefault(t => t.Key == key);
    }

    public delegate void ToolKeyEventHandler(object sender, ToolKeyEventArgs e);
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);

    public class ToolEventArgs : EventArgs { public ToolEventArgs(ToolBase tool) { Tool = tool; } public ToolBase Tool { get; } }
    public class ToolClickEventArgs : ToolEventArgs { public ToolClickEventArgs(ToolBase tool) : base(tool) { } }
    public class ToolKeyEventArgs : ToolEventArgs { public ToolKeyEventArgs(ToolBase tool, Keys keyData) : base(tool) { KeyData = keyData; } public Keys KeyData { get; } }

    /// <summary>Holds the tools and toolbars of a form and shows the visible toolbars as tool strips on it.</summary>
    public class UltraToolbarsManager : Component
    {
        public UltraToolbarsManager() { Tools.Manager = this; }
        public Control DockWithinContainer { get; set; }
        public ToolsCollectionBase Tools { get; } = new ToolsCollectionBase();
        public ToolbarsCollection Toolbars { get; } = new ToolbarsCollection();
        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
        public AppearanceBase Appearance { get; } = new Appearance();
        public AppearancesCollection Appearances { get; } = new AppearancesCollection();
        public AppearanceBase DockAreaAppearance { get; } = new Appearance();
        public AppearanceBase DockAreaVerticalAppearance { get; } = new Appearance();
        public AppearanceBase HorizontalToolbarGrabHandleAppearance { get; } = new Appearance();
        public AppearanceBase VerticalToolbarGrabHandleAppearance { get; } = new Appearance();
        public bool LockToolbars { get; set; }
        public bool ShowQuickCustomizeButton { get; set; } = true;
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        /// <summary>
        /// Style, the appearances, the customization options and the quick customize button are
        /// stored but never read in this stub, so toolbars look like plain Windows Forms strips
        /// whatever these hold, unlike Infragistics, which restyles its toolbars from them.
        /// </summary>
        public ToolbarStyle Style { get; set; }
        public event ToolKeyEventHandler ToolKeyDown;
        public event ToolClickEventHandler ToolClick;
        public event ToolEventHandler ToolValueChanged;

        internal void RaiseToolKeyDown(ToolBase tool, Keys keys) => ToolKeyDown?.Invoke(this, new ToolKeyEventArgs(tool, keys));
        internal void RaiseToolClick(ToolBase tool) => ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
        internal void RaiseToolValueChanged(ToolBase tool) => ToolValueChanged?.Invoke(this, new ToolEventArgs(tool));

        /// <summary>Builds one tool strip per visible toolbar, top-docked in row order, on the container.</summary>
        public void ShowToolbars()
        {
            // The main menu bar is built as an ordinary ToolStrip like any other toolbar, and
            // DockedColumn is ignored with every strip docked at the top, unlike Infragistics,
            // which shows the main menu bar as a menu and docks toolbars on any side.
            foreach (var toolbar in Toolbars.Where(t => t.Visible).OrderByDescending(t => t.DockedRow))
            {
                var strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = LockToolbars ? ToolStripGripStyle.Hidden : ToolStripGripStyle.Visible };
                foreach (var tool in toolbar.Tools)
                {
                    tool.Manager = this;
                    if (!tool.SharedProps.Visible) continue;
                    if (tool.InstanceProps.IsFirstInGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    var item = tool.CreateItem();
                    item.Enabled = tool.SharedProps.Enabled;
                    item.ToolTipText = tool.SharedProps.ToolTipText;
                    var owner = tool;
                    if (item is ToolStripButton) item.Click += (s, e) => RaiseToolClick(owner);
                    tool.Item = item;
                    strip.Items.Add(item);
                }
                DockWithinContainer.Controls.Add(strip);
            }
        }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelStyle { Default, Text, AutoStatusText, Button, StateButton, ControlContainer, Date, Time, KeyState, Progress, MDIList, Marquee, Link, PageNumber }
    public enum PanelSizingMode { Default, Fixed, Automatic, Adjustable, Spring }

    public class UltraStatusPanel
    {
        public PanelStyle Style { get; set; }
        public PanelSizingMode SizingMode { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public Size Padding { get; set; }
        public string Text { get; set; } = string.Empty;
        public AppearanceBase Appearance { get; } = new Appearance();
        public Control Control { get; internal set; }
    }

    public class UltraStatusPanelsCollection : Collection<UltraStatusPanel>
    {
        internal UltraStatusBar Owner;
        protected override void InsertItem(int index, UltraStatusPanel item) { item.Control = Owner; base.InsertItem(index, item); Owner?.Invalidate(); }
    }

    /// <summary>A status bar that draws its visible panels left to right.</summary>
    public class UltraStatusBar : Control
    {
        public UltraStatusBar() { Panels.Owner = this; Dock = DockStyle.Bottom; Height = 22; }
        public UltraStatusPanelsCollection Panels { get; } = new UltraStatusPanelsCollection();
        public AppearanceBase Appearance { get; } = new Appearance();
        public AppearancesCollection Appearances { get; } = new AppearancesCollection();
        public AppearanceBase PanelAppearance { get; } = new Appearance();

        /// <summary>
        /// Panels are drawn only as their Text one after another; Style, SizingMode, Enabled and
        /// the appearances are ignored, so a Date or Time panel shows no date or time in this stub,
        /// unlike Infragistics, which fills such panels itself.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 2;
            foreach (var panel in Panels.Where(p => p.Visible))
            {
                TextRenderer.DrawText(e.Graphics, panel.Text, Font, new Point(x + panel.Padding.Width, 4), ForeColor);
                x += TextRenderer.MeasureText(panel.Text, Font).Width + 8 + 2 * panel.Padding.Width;
            }
        }
    }
}
