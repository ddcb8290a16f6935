// Stand-in for the Infragistics toolbars manager and status bar (third-party, not served by NuGet)
// as the print preview dialog library (part 282) uses them: tools kept by key with their shared
// and instance properties, toolbars of tools shown as tool strips, tool events, status panels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, TextOnlyAlways, TextOnlyInMenus, ImageAndText }
    public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, Office2007 }

    [Flags]
    public enum RuntimeCustomizationOptions { None = 0, AllowAlwaysShowMenus = 1, AllowDocking = 2, AllowCustomizeDialog = 4 }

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

    /// <summary>Properties shared by every instance of a tool key.</summary>
    public class SharedProps
    {
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Caption { get; set; } = string.Empty;
        public string Category { get; set; } = string.Empty;
        public string ToolTipText { get; set; } = string.Empty;
        public string AccessibleDescription { get; set; } = string.Empty;
        public int Width { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public bool ShowInCustomizer { get; set; } = true;
        public Shortcut Shortcut { get; set; }
        public ToolAppearances AppearancesLarge { get; } = new ToolAppearances();
        public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();
    }

    /// <summary>Properties of one placement of a tool.</summary>
    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
        public ToolAppearances AppearancesLarge { get; } = new ToolAppearances();
        public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();
    }

    public class ToolBase
    {
        private SharedProps sharedProps;

        public ToolBase(string key)
        {
            this.Key = key;
            this.sharedProps = new SharedProps { Caption = key };
        }

        public string Key { get; private set; }
        public SharedProps SharedProps { get { return this.sharedProps; } }
        public SharedProps SharedPropsInternal { get { return this.sharedProps; } }
        public InstanceProps InstanceProps { get; } = new InstanceProps();

        /// <summary>The control showing this tool, once a toolbar shows it.</summary>
        public Control Control { get; internal set; }

        internal UltraToolbarsManager Manager { get; set; }

        /// <summary>Another instance of the same key shares its properties with this one.</summary>
        internal void ShareWith(ToolBase root)
        {
            this.sharedProps = root.sharedProps;
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }
    }

    public class StateButtonTool : ButtonTool
    {
        public StateButtonTool(string key) : base(key)
        {
        }

        public bool Checked { get; set; }
    }

    public class TextBoxTool : ToolBase
    {
        public TextBoxTool(string key) : base(key)
        {
        }

        public string Text { get; set; } = string.Empty;
        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }
        public bool IsInEditMode { get; set; }
    }

    public class ComboBoxTool : TextBoxTool
    {
        private int selectedIndex = -1;

        public ComboBoxTool(string key) : base(key)
        {
        }

        public ValueList ValueList { get; set; } = new ValueList(0);
        public DropDownStyle DropDownStyle { get; set; }

        public int SelectedIndex
        {
            get { return this.selectedIndex; }
            set
            {
                this.selectedIndex = value;
                if (value >= 0 && value < this.ValueList.ValueListItems.Count)
                {
                    this.Text = this.ValueList.ValueListItems[value].DisplayText;
                }
                this.Manager?.RaiseToolValueChanged(this);
            }
        }

        public object Value
        {
            get { return this.selectedIndex >= 0 && this.selectedIndex < this.ValueList.ValueListItems.Count ? this.ValueList.ValueListItems[this.selectedIndex].DataValue : null; }
        }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key)
        {
            this.Tools = new ToolsCollection(null);
        }

        public ToolsCollection Tools { get; private set; }
    }

    public class ToolsCollectionBase : IEnumerable
    {
        protected readonly List<ToolBase> Items = new List<ToolBase>();

        public int Count
        {
            get { return this.Items.Count; }
        }

        public ToolBase this[string key]
        {
            get { return this.Items.FirstOrDefault(tool => tool.Key == key); }
        }

        public ToolBase this[int index]
        {
            get { return this.Items[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return this.Items.GetEnumerator();
        }
    }

    /// <summary>Tools placed on a toolbar or menu; each shares its properties with the manager's tool of the same key.</summary>
    public class ToolsCollection : ToolsCollectionBase
    {
        private readonly UltraToolbarsManager manager;

        internal ToolsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        public ToolBase Add(ToolBase tool)
        {
            this.Insert(this.Items.Count, tool);
            return tool;
        }

        public ToolBase Insert(int index, ToolBase tool)
        {
            ToolBase root = this.manager?.Tools[tool.Key];
            if (root != null && root != tool)
            {
                tool.ShareWith(root);
            }
            tool.Manager = this.manager;
            this.Items.Insert(index, tool);
            this.manager?.Refresh();
            return tool;
        }
    }

    /// <summary>The manager's own tools, one per key.</summary>
    public class RootToolsCollection : ToolsCollectionBase
    {
        private readonly UltraToolbarsManager manager;

        internal RootToolsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        public ToolBase Add(ToolBase tool)
        {
            tool.Manager = this.manager;
            this.Items.Add(tool);
            return tool;
        }
    }

    public class ToolbarSettingsBase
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
        internal UltraToolbar(string key, UltraToolbarsManager manager)
        {
            this.Key = key;
            this.Tools = new ToolsCollection(manager);
        }

        public string Key { get; private set; }
        public ToolsCollection Tools { get; private set; }
        public bool IsMainMenuBar { get; set; }
        public bool Visible { get; set; } = true;
        public bool ShowInToolbarList { get; set; } = true;
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public ToolbarSettingsBase Settings { get; } = new ToolbarSettingsBase();
    }

    public class ToolbarsCollection : IEnumerable
    {
        private readonly List<UltraToolbar> items = new List<UltraToolbar>();

        public UltraToolbar this[string key]
        {
            get { return this.items.FirstOrDefault(toolbar => toolbar.Key == key); }
        }

        internal void Add(UltraToolbar toolbar)
        {
            this.items.Add(toolbar);
        }

        public IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }
    }

    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool)
        {
            this.Tool = tool;
        }

        public ToolBase Tool { get; private set; }
    }

    public class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool) : base(tool)
        {
        }
    }

    public class ToolKeyEventArgs : ToolEventArgs
    {
        public ToolKeyEventArgs(ToolBase tool, Keys keyData) : base(tool)
        {
            this.KeyData = keyData;
        }

        public Keys KeyData { get; private set; }
    }

    public delegate void ToolEventHandler(object sender, ToolEventArgs e);
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public delegate void ToolKeyEventHandler(object sender, ToolKeyEventArgs e);

    /// <summary>Keeps the tools and toolbars of a form and shows the visible toolbars as tool strips at its top.</summary>
    public class UltraToolbarsManager
    {
        private readonly List<ToolStrip> strips = new List<ToolStrip>();
        private Control dockWithin;

        public UltraToolbarsManager()
        {
            this.Tools = new RootToolsCollection(this);
        }

        public event ToolKeyEventHandler ToolKeyDown;
        public event ToolClickEventHandler ToolClick;
        public event ToolEventHandler ToolValueChanged;

        public RootToolsCollection Tools { get; private set; }
        public ToolbarsCollection Toolbars { get; } = new ToolbarsCollection();
        public ToolbarSettingsBase ToolbarSettings { get; } = new ToolbarSettingsBase();
        public AppearanceBase Appearance { get; } = new Appearance();
        public AppearancesCollection Appearances { get; } = new AppearancesCollection();
        public AppearanceBase DockAreaAppearance { get; } = new Appearance();
        public AppearanceBase DockAreaVerticalAppearance { get; } = new Appearance();
        public AppearanceBase HorizontalToolbarGrabHandleAppearance { get; } = new Appearance();
        public AppearanceBase VerticalToolbarGrabHandleAppearance { get; } = new Appearance();
        public bool LockToolbars { get; set; }
        public bool ShowQuickCustomizeButton { get; set; } = true;
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public ToolbarStyle Style { get; set; }

        public Control DockWithinContainer
        {
            get { return this.dockWithin; }
            set { this.dockWithin = value; this.Refresh(); }
        }

        public UltraToolbar AddToolbar(string key)
        {
            var toolbar = new UltraToolbar(key, this);
            this.Toolbars.Add(toolbar);
            return toolbar;
        }

        public void PerformToolClick(ToolBase tool)
        {
            this.ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
        }

        public void PerformToolKeyDown(ToolBase tool, Keys keyData)
        {
            this.ToolKeyDown?.Invoke(this, new ToolKeyEventArgs(tool, keyData));
        }

        internal void RaiseToolValueChanged(ToolBase tool)
        {
            this.ToolValueChanged?.Invoke(this, new ToolEventArgs(tool));
        }

        /// <summary>Rebuilds the tool strips of the visible toolbars.</summary>
        internal void Refresh()
        {
            if (this.dockWithin == null)
            {
                return;
            }
            foreach (ToolStrip strip in this.strips)
            {
                this.dockWithin.Controls.Remove(strip);
                strip.Dispose();
            }
            this.strips.Clear();
            foreach (UltraToolbar toolbar in this.Toolbars.Cast<UltraToolbar>().Where(t => t.Visible).Reverse())
            {
                var strip = new ToolStrip { Dock = DockStyle.Top };
                foreach (ToolBase tool in toolbar.Tools)
                {
                    if (!tool.SharedProps.Visible)
                    {
                        continue;
                    }
                    if (tool.InstanceProps.IsFirstInGroup && strip.Items.Count > 0)
                    {
                        strip.Items.Add(new ToolStripSeparator());
                    }
                    strip.Items.Add(this.CreateItem(tool));
                }
                this.strips.Add(strip);
                this.dockWithin.Controls.Add(strip);
            }
        }

        private ToolStripItem CreateItem(ToolBase tool)
        {
            var combo = tool as ComboBoxTool;
            if (combo != null)
            {
                var item = new ToolStripComboBox { ToolTipText = tool.SharedProps.ToolTipText, Enabled = tool.SharedProps.Enabled };
                item.Items.AddRange(combo.ValueList.ValueListItems.Cast<object>().ToArray());
                if (combo.SelectedIndex >= 0 && combo.SelectedIndex < item.Items.Count)
                {
                    item.SelectedIndex = combo.SelectedIndex;
                }
                item.SelectedIndexChanged += (s, e) => combo.SelectedIndex = item.SelectedIndex;
                item.KeyDown += (s, e) => { combo.Text = item.Text; this.PerformToolKeyDown(combo, e.KeyData); };
                tool.Control = item.Control;
                return item;
            }
            var text = tool as TextBoxTool;
            if (text != null)
            {
                var item = new ToolStripTextBox { Text = text.Text, ToolTipText = tool.SharedProps.ToolTipText };
                item.KeyDown += (s, e) => { text.Text = item.Text; this.PerformToolKeyDown(text, e.KeyData); };
                tool.Control = item.Control;
                return item;
            }
            var button = new ToolStripButton(tool.SharedProps.Caption) { ToolTipText = tool.SharedProps.ToolTipText, Enabled = tool.SharedProps.Enabled };
            var state = tool as StateButtonTool;
            if (state != null)
            {
                button.CheckOnClick = true;
                button.Checked = state.Checked;
                button.CheckedChanged += (s, e) => state.Checked = button.Checked;
            }
            button.Click += (s, e) => this.PerformToolClick(tool);
            return button;
        }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelStyle { Default, Text, PageNumber }
    public enum PanelSizingMode { Default, Fixed, Spring, Automatic }

    public class UltraStatusPanel
    {
        public PanelStyle Style { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Text { get; set; } = string.Empty;
        public Size Padding { get; set; }
        public PanelSizingMode SizingMode { get; set; }
        public AppearanceBase Appearance { get; } = new Appearance();
        public Control Control { get; internal set; }
    }

    public class UltraStatusPanelsCollection : IEnumerable
    {
        private readonly List<UltraStatusPanel> items = new List<UltraStatusPanel>();
        private readonly UltraStatusBar owner;

        internal UltraStatusPanelsCollection(UltraStatusBar owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        public UltraStatusPanel this[int index]
        {
            get { return this.items[index]; }
        }

        public UltraStatusPanel Add(UltraStatusPanel panel)
        {
            this.Insert(this.items.Count, panel);
            return panel;
        }

        public void Insert(int index, UltraStatusPanel panel)
        {
            this.items.Insert(index, panel);
            this.owner.UpdatePanels();
        }

        public IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }
    }

    /// <summary>Status bar whose visible panels show their text; a page number panel shows the preview's page.</summary>
    public class UltraStatusBar : StatusStrip
    {
        public UltraStatusBar()
        {
            this.Panels = new UltraStatusPanelsCollection(this);
        }

        public UltraStatusPanelsCollection Panels { get; private set; }
        public AppearanceBase Appearance { get; } = new Appearance();
        public AppearancesCollection Appearances { get; } = new AppearancesCollection();
        public AppearanceBase PanelAppearance { get; } = new Appearance();

        /// <summary>Text of the page number panels.</summary>
        public string PageNumberText { get; set; } = string.Empty;

        internal void UpdatePanels()
        {
            this.Items.Clear();
            foreach (UltraStatusPanel panel in this.Panels)
            {
                if (!panel.Visible)
                {
                    continue;
                }
                var label = new ToolStripStatusLabel(panel.Style == PanelStyle.PageNumber ? this.PageNumberText : panel.Text) { Spring = panel.SizingMode == PanelSizingMode.Spring };
                this.Items.Add(label);
            }
        }
    }
}
