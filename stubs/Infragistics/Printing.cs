// Stand-in for the Infragistics print preview dialog, control and thumbnail, on Windows Forms: the
// document is run page by page into bitmaps, the control draws the current page at the zoom of its
// settings, the thumbnail lists the pages. The non-public members here are the ones callers reach
// by reflection (the page info collection, the metrics, the zoom wrapper, the toolbar key handler).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.Printing
{
    public enum PreviewMouseAction { Hand, Snapshot, DynamicZoom, ZoomOut, ZoomIn }
    public enum UltraPrintPreviewControlAction { ZoomIn, ZoomOut, NextPage, PreviousPage, FirstPage, LastPage }
    public enum UltraPrintPreviewControlPropertyIds { PageCount, CurrentPage, Settings, Document }

    public class PreviewSettings
    {
        /// <summary>
        /// The appearance objects and ScrollMode are stored but never read when painting in this
        /// stub, unlike Infragistics, which draws the preview and its page numbers with them.
        /// </summary>
        public AppearanceBase Appearance { get; } = new Appearance();
        public AppearanceBase CurrentPageAppearance { get; } = new Appearance();
        public AppearanceBase CurrentPageNumberAppearance { get; } = new Appearance();
        public AppearanceBase PageAppearance { get; } = new Appearance();
        public AppearanceBase PageNumberAppearance { get; } = new Appearance();
        public UltraWinScrollBar.ScrollMode ScrollMode { get; set; }
        /// <summary>
        /// Setting Zoom directly raises no Changed event, so in this stub it repaints nothing; only
        /// ZoomWrapper.UpdateZoom and PerformAction lead to a redraw, whereas the Infragistics
        /// control redraws whenever its settings change.
        /// </summary>
        public double Zoom { get; set; } = 1.0;
        internal event EventHandler Changed;
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class UltraPreviewPageInfo
    {
        internal UltraPreviewPageInfo(int pageNumber, Rectangle marginBounds) { PageNumber = pageNumber; MarginBounds = marginBounds; }
        public int PageNumber { get; }
        public Rectangle MarginBounds { get; }
        public Image Image { get; private set; }
        public Size PhysicalSize { get; private set; }
        internal void InitializePreviewPageInfo(Image image, Size physicalSize) { Image = image; PhysicalSize = physicalSize; }
    }

    public class UltraPreviewPageInfoCollection
    {
        private readonly List<UltraPreviewPageInfo> pages = new List<UltraPreviewPageInfo>();
        public int Count => pages.Count;
        public UltraPreviewPageInfo this[int index] => pages[index];
        internal UltraPreviewPageInfo Add(int pageNumber, Rectangle marginBounds) { var page = new UltraPreviewPageInfo(pageNumber, marginBounds); pages.Add(page); return page; }
        internal void Clear() => pages.Clear();
    }

    /// <summary>Layout figures of a preview: the width reserved for page numbers.</summary>
    internal class PreviewMetrics
    {
        private readonly Func<int> pageCount;
        internal PreviewMetrics(Func<int> pageCount) { this.pageCount = pageCount; }
        internal int PageNumberWidth { get; private set; }
        internal void CalculatePageNumberSizeInfo() => PageNumberWidth = TextRenderer.MeasureText(pageCount().ToString(), Control.DefaultFont).Width;
    }

    /// <summary>Runs a document into page bitmaps with the document's own print events.</summary>
    internal static class PageRenderer
    {
        private static void Raise(PrintDocument document, string name, EventArgs args) =>
            typeof(PrintDocument).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(document, new object[] { args });

        internal static void Render(PrintDocument document, UltraPreviewPageInfoCollection pages)
        {
            pages.Clear();
            var begin = (PrintEventArgs)Activator.CreateInstance(typeof(PrintEventArgs), BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new object[] { PrintAction.PrintToPreview }, null);
            Raise(document, "OnBeginPrint", begin);
            if (begin.Cancel) return;
            // Every page is rendered into these same fixed bounds and margins, whatever the
            // document's DefaultPageSettings hold, unlike Infragistics, which sizes preview pages
            // from the document's page settings.
            var pageBounds = new Rectangle(0, 0, 827, 1169);
            var marginBounds = new Rectangle(100, 100, 627, 969);
            bool more = true;
            while (more)
            {
                var image = new Bitmap(pageBounds.Width, pageBounds.Height);
                using (var g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White);
                    var args = new PrintPageEventArgs(g, marginBounds, pageBounds, document.DefaultPageSettings);
                    Raise(document, "OnPrintPage", args);
                    more = args.HasMorePages && !args.Cancel && pages.Count < 1000;
                    if (args.Cancel) break;
                }
                pages.Add(pages.Count + 1, marginBounds).InitializePreviewPageInfo(image, pageBounds.Size);
            }
            Raise(document, "OnEndPrint", begin);
        }
    }

    /// <summary>Shows the current page of its document scaled by Settings.Zoom.</summary>
    public class UltraPrintPreviewControl : Control
    {
        private PrintDocument document;
        private int currentPage = 1;
        public UltraPrintPreviewControl() { DoubleBuffered = true; BackColor = SystemColors.AppWorkspace; Metrics = new PreviewMetrics(() => PageCount); Settings.Changed += (s, e) => Invalidate(); }
        public PreviewSettings Settings { get; } = new PreviewSettings();
        internal UltraPreviewPageInfoCollection PageInfo { get; } = new UltraPreviewPageInfoCollection();
        internal PreviewMetrics Metrics { get; }
        public event EventHandler CurrentPageChanged;
        public PrintDocument Document { get => document; set { document = value; PageInfo.Clear(); if (value != null) PageRenderer.Render(value, PageInfo); currentPage = 1; Invalidate(); } }
        public int PageCount { get { int count = 0; for (int i = 0; i < PageInfo.Count; i++) if (PageInfo[i].Image != null) count++; return count; } }
        public int CurrentPage { get => currentPage; set { currentPage = Math.Max(1, Math.Min(value, Math.Max(1, PageCount))); Invalidate(); CurrentPageChanged?.Invoke(this, EventArgs.Empty); } }

        public void PerformAction(UltraPrintPreviewControlAction action)
        {
            switch (action)
            {
                case UltraPrintPreviewControlAction.ZoomIn: Settings.Zoom *= 1.25; break;
                case UltraPrintPreviewControlAction.ZoomOut: Settings.Zoom /= 1.25; break;
                case UltraPrintPreviewControlAction.NextPage: CurrentPage++; break;
                case UltraPrintPreviewControlAction.PreviousPage: CurrentPage--; break;
                case UltraPrintPreviewControlAction.FirstPage: CurrentPage = 1; break;
                case UltraPrintPreviewControlAction.LastPage: CurrentPage = PageCount; break;
            }
            Invalidate();
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) => Invalidate();

        /// <summary>
        /// Only the current page is drawn, and the control has no scroll bars, so a zoomed page
        /// larger than the control is clipped in this stub, while the Infragistics preview scrolls
        /// such a page.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var page = PageInfo.Count >= currentPage ? PageInfo[currentPage - 1] : null;
            if (page?.Image == null) return;
            var size = new Size((int)(page.Image.Width * Settings.Zoom), (int)(page.Image.Height * Settings.Zoom));
            var bounds = new Rectangle(Math.Max(8, (Width - size.Width) / 2), 8, size.Width, size.Height);
            e.Graphics.DrawImage(page.Image, bounds);
            e.Graphics.DrawRectangle(Pens.Black, bounds);
        }
    }

    /// <summary>A column of small page images of a preview control; a click selects the page.</summary>
    public class UltraPrintPreviewThumbnail : Control
    {
        private UltraPrintPreviewControl previewControl;
        public UltraPrintPreviewThumbnail() { DoubleBuffered = true; BackColor = SystemColors.AppWorkspace; Metrics = new PreviewMetrics(() => previewControl?.PageCount ?? 0); }
        internal PreviewMetrics Metrics { get; }
        public PreviewSettings Settings { get; } = new PreviewSettings();
        public UltraPrintPreviewControl PreviewControl { get => previewControl; set { previewControl = value; Invalidate(); } }
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) => Invalidate();

        private Rectangle Slot(int index) => new Rectangle(10, 10 + index * 140, 90, 127);

        /// <summary>
        /// Thumbnails use fixed slot sizes and ignore this control's Settings in this stub, unlike
        /// the Infragistics thumbnail, which lays its pages out from its own preview settings.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (previewControl == null) return;
            for (int i = 0; i < previewControl.PageInfo.Count; i++)
            {
                var page = previewControl.PageInfo[i];
                if (page.Image == null) continue;
                e.Graphics.DrawImage(page.Image, Slot(i));
                e.Graphics.DrawRectangle(i + 1 == previewControl.CurrentPage ? Pens.Blue : Pens.Black, Slot(i));
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; previewControl != null && i < previewControl.PageInfo.Count; i++)
                if (Slot(i).Contains(e.Location)) previewControl.CurrentPage = i + 1;
        }
    }

    /// <summary>Strings of the preview dialog, with any customized text in place of the default.</summary>
    public static class Resources
    {
        public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
        private static readonly Dictionary<string, string> Defaults = new Dictionary<string, string>
        {
            { "PrintPreview_DialogCaption", "Print Preview" },
            { "PrintPreview_ZoomListItem_MarginWidth", "Margin Width" },
            { "PrintPreview_ZoomListItem_PageWidth", "Page Width" },
            { "PrintPreview_ZoomListItem_WholePage", "Whole Page" },
            { "StatusBar_Page_X_OF_X", "Page {0} of {1}" },
        };
        public static string GetString(string name) => Customizer.GetCustomizedString(name) ?? (Defaults.TryGetValue(name, out var text) ? text : name);
    }

    /// <summary>
    /// The preview dialog: toolbars (File/View menus, Standard/View toolbars, zoom and page tools),
    /// thumbnail at the left, preview filling the rest, status bar with the page number.
    /// </summary>
    public class UltraPrintPreviewDialog : Form
    {
        private readonly UltraToolbarsManager ultraToolbarsManager1 = new UltraToolbarsManager();
        private readonly UltraPrintPreviewControl ultraPrintPreviewControl1 = new UltraPrintPreviewControl { Dock = DockStyle.Fill };
        private readonly UltraPrintPreviewThumbnail ultraPrintPreviewThumbnail1 = new UltraPrintPreviewThumbnail { Dock = DockStyle.Left, Width = 110 };
        private readonly UltraStatusBar ultraStatusBar1 = new UltraStatusBar();
        private PrintDocument document;

        /// <summary>A zoom choice of the Zoom combo: a factor applied to preview settings.</summary>
        private class ZoomWrapper
        {
            private readonly double zoom;
            internal ZoomWrapper(double zoom) { this.zoom = zoom; }
            internal void UpdateZoom(PreviewSettings settings) { settings.Zoom = zoom; settings.OnChanged(); }
            public override string ToString() => Math.Round(zoom * 100) + "%";
        }

        public UltraPrintPreviewDialog()
        {
            Text = Resources.GetString("PrintPreview_DialogCaption");
            Size = new Size(800, 600);
            ultraToolbarsManager1.DockWithinContainer = this;
            ultraPrintPreviewThumbnail1.PreviewControl = ultraPrintPreviewControl1;
            ultraStatusBar1.Panels.Add(new UltraStatusPanel { Style = PanelStyle.Default, Text = "Ready" });
            ultraPrintPreviewControl1.CurrentPageChanged += (s, e) => UpdateCurrentPageInfo();

            var tools = ultraToolbarsManager1.Tools;
            foreach (var key in new[] { "Print", "Previous View", "Next View", "Hand Tool", "Snapshot Tool", "Dynamic Zoom Tool", "Zoom Out Tool", "Zoom In Tool", "Margin Width", "Page Layout", "ClosePreview", "Page Width", "Whole Page", "First Page", "Previous Page", "Next Page", "Last Page", "Zoom Increments" })
                tools.Add(new ButtonTool(key));
            tools.Add(new StateButtonTool("Continuous"));
            var zoom = new ComboBoxTool("Zoom");
            foreach (var factor in new[] { 0.25, 0.5, 0.75, 1.0, 1.5, 2.0 }) zoom.ValueList.ValueListItems.Add(new ZoomWrapper(factor), Math.Round(factor * 100) + "%");
            zoom.ValueList.ValueListItems.Add(new ZoomWrapper(1.0), Resources.GetString("PrintPreview_ZoomListItem_MarginWidth"));
            tools.Add(zoom);
            tools.Add(new TextBoxTool("Current Page"));
            foreach (var key in new[] { "File", "View", "ContextMenuPreviewHand" }) tools.Add(new PopupMenuTool(key));
            foreach (var tool in tools) tool.SharedProps.Caption = tool.Key;

            var standard = new UltraToolbar("Standard");
            foreach (var key in new[] { "Print", "Zoom In Tool", "Zoom Out Tool" }) standard.Tools.Add(new ButtonTool(key));
            var view = new UltraToolbar("View");
            foreach (var key in new[] { "First Page", "Previous Page", "Next Page", "Last Page" }) view.Tools.Add(new ButtonTool(key));
            view.Tools.Add(new TextBoxTool("Current Page"));
            view.Tools.Add(new ComboBoxTool("Zoom") { ValueList = zoom.ValueList });
            ultraToolbarsManager1.Toolbars.Add(standard);
            ultraToolbarsManager1.Toolbars.Add(view);
            ultraToolbarsManager1.Toolbars.Add(new UltraToolbar("MenuBar") { IsMainMenuBar = true });
            ultraToolbarsManager1.ToolKeyDown += ultraToolbarsManager1_ToolKeyDown;
            ultraToolbarsManager1.ToolClick += ultraToolbarsManager1_ToolClick;

            Controls.Add(ultraPrintPreviewControl1);
            Controls.Add(ultraPrintPreviewThumbnail1);
            Controls.Add(ultraStatusBar1);
        }

        public PrintDocument Document { get => document; set { document = value; if (IsHandleCreated) LoadDocument(); } }
        public bool DisplayPreviewStatus { get; set; } = true;
        public ToolbarStyle Style { get => ultraToolbarsManager1.Style; set => ultraToolbarsManager1.Style = value; }
        /// <summary>
        /// PreviewMouseAction is stored but never applied, so mouse clicks on the page do nothing
        /// in this stub, unlike Infragistics, where this setting picks how the mouse acts on the
        /// preview.
        /// </summary>
        public PreviewMouseAction PreviewMouseAction { get; set; }
        public UltraToolbarsManager ToolbarsManager => ultraToolbarsManager1;
        public UltraStatusBar StatusBar => ultraStatusBar1;
        public PreviewSettings PreviewSettings => ultraPrintPreviewControl1.Settings;
        public PreviewSettings ThumbnailSettings => ultraPrintPreviewThumbnail1.Settings;

        private void LoadDocument()
        {
            ultraPrintPreviewControl1.Document = document;
            ultraPrintPreviewThumbnail1.Invalidate();
            UpdateCurrentPageInfo();
        }

        protected override void OnLoad(EventArgs e)
        {
            ultraToolbarsManager1.ShowToolbars();
            base.OnLoad(e);
            LoadDocument();
        }

        private void UpdateCurrentPageInfo()
        {
            if (ultraToolbarsManager1.Tools["Current Page"] is TextBoxTool page) page.Text = ultraPrintPreviewControl1.CurrentPage.ToString();
            foreach (var panel in ultraStatusBar1.Panels.Where(p => p.Style == PanelStyle.PageNumber))
                panel.Text = string.Format(Resources.GetString("StatusBar_Page_X_OF_X"), ultraPrintPreviewControl1.CurrentPage, ultraPrintPreviewControl1.PageCount);
            ultraStatusBar1.Invalidate();
            ultraPrintPreviewThumbnail1.Invalidate();
        }

        private void ultraToolbarsManager1_ToolKeyDown(object sender, ToolKeyEventArgs e)
        {
            if (e.KeyData != Keys.Return) return;
            if (e.Tool.Key == "Zoom" && e.Tool is ComboBoxTool zoom && zoom.Value is ZoomWrapper wrapper) wrapper.UpdateZoom(PreviewSettings);
            else if (e.Tool.Key == "Current Page" && e.Tool is TextBoxTool page && int.TryParse(page.Text, out int number)) ultraPrintPreviewControl1.CurrentPage = number;
        }

        /// <summary>
        /// Only the zoom, page navigation and close tools act here; Print and the other view tools
        /// are created but fall through, whereas the Infragistics dialog prints and switches views
        /// from them.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Zoom In Tool": ultraPrintPreviewControl1.PerformAction(UltraPrintPreviewControlAction.ZoomIn); break;
                case "Zoom Out Tool": ultraPrintPreviewControl1.PerformAction(UltraPrintPreviewControlAction.ZoomOut); break;
                case "First Page": ultraPrintPreviewControl1.PerformAction(UltraPrintPreviewControlAction.FirstPage); break;
                case "Previous Page": ultraPrintPreviewControl1.PerformAction(UltraPrintPreviewControlAction.PreviousPage); break;
                case "Next Page": ultraPrintPreviewControl1.PerformAction(UltraPrintPreviewControlAction.NextPage); break;
                case "Last Page": ultraPrintPreviewControl1.PerformAction(UltraPrintPreviewControlAction.LastPage); break;
                case "ClosePreview": Close(); break;
            }
        }
    }
}
