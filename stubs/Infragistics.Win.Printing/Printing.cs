// Stand-in for the Infragistics print preview dialog and controls (third-party, not served by
// NuGet) as the print preview dialog library (part 282) uses them: a dialog with the preview
// control, page thumbnails, toolbars of the standard preview tools and a page status bar; pages
// are rendered from the PrintDocument and shown zoomed. The members the library looks up by
// name (ultraToolbarsManager1, ZoomWrapper, PageInfo, Metrics, ...) are kept under those names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.Printing
{
    public enum PreviewMouseAction { Hand, Snapshot, DynamicZoom, ZoomIn, ZoomOut }
    public enum UltraPrintPreviewControlAction { ZoomIn, ZoomOut, FirstPage, PreviousPage, NextPage, LastPage }
    public enum UltraPrintPreviewControlPropertyIds { PageCount, CurrentPage, Zoom }

    /// <summary>Default texts of the preview's resource strings, replaceable through Customizer.</summary>
    public static class Resources
    {
        public static readonly ResourceCustomizer Customizer = new ResourceCustomizer();

        private static readonly Dictionary<string, string> Defaults = new Dictionary<string, string>
        {
            { "PrintPreview_DialogCaption", "Print Preview" },
            { "PrintPreview_ZoomListItem_MarginWidth", "Margin Width" },
            { "PrintPreview_ZoomListItem_PageWidth", "Page Width" },
            { "PrintPreview_ZoomListItem_WholePage", "Whole Page" },
            { "StatusBar_Page_X_OF_X", "Page {0} of {1}" },
        };

        public static string GetString(string name)
        {
            string text = Customizer.GetCustomizedString(name);
            if (text == null && !Defaults.TryGetValue(name, out text))
            {
                text = name;
            }
            return text;
        }
    }

    public class PreviewSettings
    {
        /// <summary>Zoom factor, 1.0 = 100%.</summary>
        public double Zoom { get; set; } = 1.0;
        public Infragistics.Win.UltraWinScrollBar.ScrollMode ScrollMode { get; set; }
        public AppearanceBase Appearance { get; } = new Appearance();
        public AppearanceBase CurrentPageAppearance { get; } = new Appearance();
        public AppearanceBase CurrentPageNumberAppearance { get; } = new Appearance();
        public AppearanceBase PageAppearance { get; } = new Appearance();
        public AppearanceBase PageNumberAppearance { get; } = new Appearance();
    }

    /// <summary>One rendered page.</summary>
    public class UltraPreviewPageInfo
    {
        internal UltraPreviewPageInfo(int pageNumber, Rectangle marginBounds)
        {
            this.PageNumber = pageNumber;
            this.MarginBounds = marginBounds;
        }

        public int PageNumber { get; private set; }
        public Rectangle MarginBounds { get; private set; }
        public Image Image { get; private set; }
        public Size PhysicalSize { get; private set; }

        internal void InitializePreviewPageInfo(Image image, Size physicalSize)
        {
            this.Image = image;
            this.PhysicalSize = physicalSize;
        }
    }

    public class UltraPreviewPageInfoCollection : IEnumerable
    {
        private readonly List<UltraPreviewPageInfo> pages = new List<UltraPreviewPageInfo>();

        public int Count
        {
            get { return this.pages.Count; }
        }

        public UltraPreviewPageInfo this[int index]
        {
            get { return this.pages[index]; }
        }

        internal UltraPreviewPageInfo Add(int pageNumber, Rectangle marginBounds)
        {
            var page = new UltraPreviewPageInfo(pageNumber, marginBounds);
            this.pages.Add(page);
            return page;
        }

        internal void Clear()
        {
            this.pages.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return this.pages.GetEnumerator();
        }
    }

    /// <summary>Layout figures of a preview surface.</summary>
    internal class PreviewMetrics
    {
        private readonly Control owner;

        internal PreviewMetrics(Control owner)
        {
            this.owner = owner;
        }

        internal Size PageNumberSize { get; private set; }

        internal void CalculatePageNumberSizeInfo()
        {
            this.PageNumberSize = TextRenderer.MeasureText("0000", this.owner.Font);
        }
    }

    /// <summary>Shows the current page of the document at the zoom of Settings.</summary>
    public class UltraPrintPreviewControl : Control
    {
        private readonly UltraPreviewPageInfoCollection pageInfo = new UltraPreviewPageInfoCollection();
        private int currentPage = 1;

        public UltraPrintPreviewControl()
        {
            this.DoubleBuffered = true;
            this.BackColor = SystemColors.AppWorkspace;
            this.Metrics = new PreviewMetrics(this);
        }

        public event EventHandler CurrentPageChanged;

        public PreviewSettings Settings { get; } = new PreviewSettings();
        public PrintDocument Document { get; set; }

        internal PreviewMetrics Metrics { get; private set; }

        internal UltraPreviewPageInfoCollection PageInfo
        {
            get { return this.pageInfo; }
        }

        public int PageCount
        {
            get { return this.pageInfo.Count; }
        }

        public int CurrentPage
        {
            get { return this.currentPage; }
            set
            {
                this.currentPage = Math.Max(1, Math.Min(Math.Max(1, this.PageCount), value));
                this.Invalidate();
                this.CurrentPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Renders every page of Document into PageInfo.</summary>
        public void GeneratePreview(bool reset)
        {
            if (reset)
            {
                this.pageInfo.Clear();
            }
            if (this.Document == null)
            {
                return;
            }
            var controller = new PreviewPrintController();
            PrintController original = this.Document.PrintController;
            this.Document.PrintController = controller;
            try
            {
                this.Document.Print();
            }
            finally
            {
                this.Document.PrintController = original;
            }
            foreach (PreviewPageInfo page in controller.GetPreviewPageInfo())
            {
                var info = this.pageInfo.Add(this.pageInfo.Count + 1, new Rectangle(Point.Empty, page.PhysicalSize));
                info.InitializePreviewPageInfo(page.Image, page.PhysicalSize);
            }
            this.CurrentPage = this.currentPage;
            this.Metrics.CalculatePageNumberSizeInfo();
        }

        public void PerformAction(UltraPrintPreviewControlAction action)
        {
            switch (action)
            {
                case UltraPrintPreviewControlAction.ZoomIn:
                    this.Settings.Zoom = Math.Min(5.0, this.Settings.Zoom * 1.25);
                    break;
                case UltraPrintPreviewControlAction.ZoomOut:
                    this.Settings.Zoom = Math.Max(0.1, this.Settings.Zoom / 1.25);
                    break;
                case UltraPrintPreviewControlAction.FirstPage:
                    this.CurrentPage = 1;
                    break;
                case UltraPrintPreviewControlAction.PreviousPage:
                    this.CurrentPage--;
                    break;
                case UltraPrintPreviewControlAction.NextPage:
                    this.CurrentPage++;
                    break;
                case UltraPrintPreviewControlAction.LastPage:
                    this.CurrentPage = this.PageCount;
                    break;
            }
            this.Invalidate();
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.currentPage < 1 || this.currentPage > this.pageInfo.Count || this.pageInfo[this.currentPage - 1].Image == null)
            {
                return;
            }
            UltraPreviewPageInfo page = this.pageInfo[this.currentPage - 1];
            // PhysicalSize is in hundredths of an inch; at zoom 1.0 a page shows at screen size.
            var size = new Size((int)(page.PhysicalSize.Width * this.Settings.Zoom * e.Graphics.DpiX / 100), (int)(page.PhysicalSize.Height * this.Settings.Zoom * e.Graphics.DpiY / 100));
            var bounds = new Rectangle(Math.Max(8, (this.ClientSize.Width - size.Width) / 2), 8, size.Width, size.Height);
            e.Graphics.FillRectangle(Brushes.White, bounds);
            e.Graphics.DrawImage(page.Image, bounds);
            e.Graphics.DrawRectangle(Pens.Black, bounds);
        }
    }

    /// <summary>Column of small page images; clicking one shows that page in the preview.</summary>
    public class UltraPrintPreviewThumbnail : Control
    {
        public UltraPrintPreviewThumbnail()
        {
            this.BackColor = SystemColors.ControlDark;
            this.Metrics = new PreviewMetrics(this);
        }

        public UltraPrintPreviewControl PreviewControl { get; set; }

        internal PreviewMetrics Metrics { get; private set; }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.PreviewControl == null)
            {
                return;
            }
            int y = 4;
            int width = this.ClientSize.Width - 8;
            foreach (UltraPreviewPageInfo page in this.PreviewControl.PageInfo)
            {
                if (page.Image == null || page.PhysicalSize.Width == 0)
                {
                    continue;
                }
                int height = width * page.PhysicalSize.Height / page.PhysicalSize.Width;
                var bounds = new Rectangle(4, y, width, height);
                e.Graphics.DrawImage(page.Image, bounds);
                e.Graphics.DrawRectangle(page.PageNumber == this.PreviewControl.CurrentPage ? Pens.Blue : Pens.Black, bounds);
                y += height + 6;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (this.PreviewControl == null)
            {
                return;
            }
            int y = 4;
            int width = this.ClientSize.Width - 8;
            foreach (UltraPreviewPageInfo page in this.PreviewControl.PageInfo)
            {
                if (page.PhysicalSize.Width == 0)
                {
                    continue;
                }
                int height = width * page.PhysicalSize.Height / page.PhysicalSize.Width;
                if (e.Y >= y && e.Y < y + height)
                {
                    this.PreviewControl.CurrentPage = page.PageNumber;
                    this.Invalidate();
                    return;
                }
                y += height + 6;
            }
        }
    }

    /// <summary>Print preview dialog: toolbars, page thumbnails, the preview and a page status bar.</summary>
    public class UltraPrintPreviewDialog : Form
    {
        private readonly UltraToolbarsManager ultraToolbarsManager1 = new UltraToolbarsManager();
        private readonly UltraPrintPreviewControl ultraPrintPreviewControl1 = new UltraPrintPreviewControl { Dock = DockStyle.Fill };
        private readonly UltraPrintPreviewThumbnail ultraPrintPreviewThumbnail1 = new UltraPrintPreviewThumbnail { Dock = DockStyle.Left, Width = 120 };
        private readonly UltraStatusBar ultraStatusBar1 = new UltraStatusBar();

        public UltraPrintPreviewDialog()
        {
            this.Text = Resources.GetString("PrintPreview_DialogCaption");
            this.Size = new Size(900, 700);
            this.ultraPrintPreviewThumbnail1.PreviewControl = this.ultraPrintPreviewControl1;
            this.ultraPrintPreviewControl1.CurrentPageChanged += (s, e) => { this.UpdateCurrentPageInfo(); this.ultraPrintPreviewThumbnail1.Invalidate(); };
            this.Controls.Add(this.ultraPrintPreviewControl1);
            this.Controls.Add(this.ultraPrintPreviewThumbnail1);
            this.Controls.Add(this.ultraStatusBar1);
            this.CreateStandardTools();
            this.ultraToolbarsManager1.ToolKeyDown += this.ultraToolbarsManager1_ToolKeyDown;
            this.ultraToolbarsManager1.ToolClick += this.ultraToolbarsManager1_ToolClick;
            this.ultraStatusBar1.Panels.Add(new UltraStatusPanel { Style = PanelStyle.Default });
        }

        public PrintDocument Document
        {
            get { return this.ultraPrintPreviewControl1.Document; }
            set { this.ultraPrintPreviewControl1.Document = value; }
        }

        public bool DisplayPreviewStatus { get; set; } = true;
        public ToolbarStyle Style { get; set; }
        public PreviewMouseAction PreviewMouseAction { get; set; }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return this.ultraToolbarsManager1; }
        }

        public UltraStatusBar StatusBar
        {
            get { return this.ultraStatusBar1; }
        }

        public PreviewSettings PreviewSettings
        {
            get { return this.ultraPrintPreviewControl1.Settings; }
        }

        public PreviewSettings ThumbnailSettings { get; } = new PreviewSettings();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.ultraToolbarsManager1.DockWithinContainer = this;
            if (this.Document != null && this.ultraPrintPreviewControl1.PageCount == 0)
            {
                this.ultraPrintPreviewControl1.GeneratePreview(true);
            }
            this.UpdateCurrentPageInfo();
        }

        private void CreateStandardTools()
        {
            UltraToolbarsManager manager = this.ultraToolbarsManager1;
            foreach (string key in new[] { "Print", "Previous View", "Next View", "Hand Tool", "Snapshot Tool", "Dynamic Zoom Tool", "Zoom Out Tool", "Zoom In Tool",
                "Margin Width", "Page Layout", "ClosePreview", "First Page", "Previous Page", "Next Page", "Last Page", "Zoom In", "Zoom Out", "Page Width", "Whole Page" })
            {
                manager.Tools.Add(new ButtonTool(key));
            }
            manager.Tools.Add(new StateButtonTool("Continuous"));
            manager.Tools.Add(new TextBoxTool("Current Page"));
            manager.Tools.Add(new ToolBase("Zoom Increments"));
            var zoom = new ComboBoxTool("Zoom");
            foreach (int percent in new[] { 25, 50, 75, 100, 150, 200, 400 })
            {
                zoom.ValueList.ValueListItems.Add(percent / 100.0, percent + "%");
            }
            zoom.ValueList.ValueListItems.Add(-1.0, Resources.GetString("PrintPreview_ZoomListItem_MarginWidth"));
            manager.Tools.Add(zoom);
            foreach (string key in new[] { "File", "View", "ContextMenuPreviewHand" })
            {
                manager.Tools.Add(new PopupMenuTool(key));
            }
            ((PopupMenuTool)manager.Tools["File"]).Tools.Add(new ButtonTool("Print"));
            ((PopupMenuTool)manager.Tools["ContextMenuPreviewHand"]).Tools.Add(new ButtonTool("Print"));

            manager.AddToolbar("MenuBar");
            UltraToolbar standard = manager.AddToolbar("Standard");
            foreach (string key in new[] { "Print", "Zoom In", "Zoom Out", "Zoom", "Page Width", "Whole Page" })
            {
                standard.Tools.Add(new ButtonTool(key));
            }
            UltraToolbar view = manager.AddToolbar("View");
            foreach (string key in new[] { "First Page", "Previous Page", "Current Page", "Next Page", "Last Page", "ClosePreview" })
            {
                view.Tools.Add(key == "Current Page" ? (ToolBase)new TextBoxTool(key) : new ButtonTool(key));
            }
            // The toolbars' zoom entry is the combo box itself.
            standard.Tools.Insert(3, zoom);
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            UltraPrintPreviewControl preview = this.ultraPrintPreviewControl1;
            switch (e.Tool.Key)
            {
                case "Print":
                    this.Document?.Print();
                    break;
                case "Zoom In":
                    preview.PerformAction(UltraPrintPreviewControlAction.ZoomIn);
                    break;
                case "Zoom Out":
                    preview.PerformAction(UltraPrintPreviewControlAction.ZoomOut);
                    break;
                case "First Page":
                    preview.PerformAction(UltraPrintPreviewControlAction.FirstPage);
                    break;
                case "Previous Page":
                    preview.PerformAction(UltraPrintPreviewControlAction.PreviousPage);
                    break;
                case "Next Page":
                    preview.PerformAction(UltraPrintPreviewControlAction.NextPage);
                    break;
                case "Last Page":
                    preview.PerformAction(UltraPrintPreviewControlAction.LastPage);
                    break;
                case "Whole Page":
                case "Page Width":
                    new ZoomWrapper(1.0).UpdateZoom(preview.Settings);
                    preview.Invalidate();
                    break;
                case "ClosePreview":
                    this.Close();
                    break;
            }
        }

        /// <summary>Built-in Enter handling of the zoom and current page boxes.</summary>
        private void ultraToolbarsManager1_ToolKeyDown(object sender, ToolKeyEventArgs e)
        {
            if (e.KeyData != Keys.Return)
            {
                return;
            }
            var text = e.Tool as TextBoxTool;
            double value;
            if (e.Tool.Key == "Zoom" && text != null && double.TryParse(text.Text.Replace("%", string.Empty), out value) && value > 0)
            {
                new ZoomWrapper(value / 100).UpdateZoom(this.ultraPrintPreviewControl1.Settings);
                this.ultraPrintPreviewControl1.Invalidate();
            }
            else if (e.Tool.Key == "Current Page" && text != null && double.TryParse(text.Text, out value))
            {
                this.ultraPrintPreviewControl1.CurrentPage = (int)value;
            }
        }

        /// <summary>Shows "Page x of y" in the page number panels.</summary>
        private void UpdateCurrentPageInfo()
        {
            this.ultraStatusBar1.PageNumberText = string.Format(Resources.GetString("StatusBar_Page_X_OF_X"), this.ultraPrintPreviewControl1.CurrentPage, this.ultraPrintPreviewControl1.PageCount);
            this.ultraStatusBar1.UpdatePanels();
        }

        /// <summary>A zoom factor applied to preview settings.</summary>
        private class ZoomWrapper
        {
            private readonly double zoom;

            internal ZoomWrapper(double zoom)
            {
                this.zoom = zoom;
            }

            internal void UpdateZoom(PreviewSettings settings)
            {
                settings.Zoom = this.zoom;
            }
        }
    }
}
