// Stands in for Actipro SyntaxEditor (ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.*): the editor
// document, highlighting styles by classification, outlining state, adornment layers and managers,
// the draw context, find options, line numbers and IntelliPrompt sessions.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.UI.WinForms.Controls.Rendering;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;

namespace ActiproSoftware.Text.Implementation
{
    /// <summary>A code document shown by a SyntaxEditor: adds outlining and a tab size.</summary>
    public class EditorDocument : CodeDocument, IEditorDocument
    {
        public EditorDocument() { OutliningManager = new OutliningManager(this); }
        public OutliningManager OutliningManager { get; }
        public OutliningMode OutliningMode { get; set; }
    }
}

namespace ActiproSoftware.UI.WinForms.Controls.Rendering
{
    public enum LineKind { Solid, Dash, Dot, DashDot, Squiggle }
}

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting
{
    public interface IHighlightingStyle
    {
        string Key { get; }
        Color? Foreground { get; set; }
        Color? Background { get; set; }
        bool? Bold { get; set; }
        bool? Italic { get; set; }
        string FontFamilyName { get; set; }
        float FontSize { get; set; }
    }

    public interface IHighlightingStyleRegistry
    {
        IHighlightingStyle this[IClassificationType classificationType] { get; }
        bool Contains(IClassificationType classificationType);
        void Register(IClassificationType classificationType, IHighlightingStyle style);
        void Register(IClassificationType classificationType, IHighlightingStyle style, bool overwriteExisting);
        void Unregister(IClassificationType classificationType);
        IEnumerable<IClassificationType> ClassificationTypes { get; }
    }
}

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.Implementation
{
    public class HighlightingStyle : IHighlightingStyle
    {
        public HighlightingStyle() { }
        public HighlightingStyle(Color? foreground) { Foreground = foreground; }
        public HighlightingStyle(Color? foreground, Color? background) { Foreground = foreground; Background = background; }
        public HighlightingStyle(Color? foreground, Color? background, bool? bold, bool? italic) : this(foreground, background) { Bold = bold; Italic = italic; }
        public string Key { get; set; }
        public Color? Foreground { get; set; }
        public Color? Background { get; set; }
        public bool? Bold { get; set; }
        public bool? Italic { get; set; }
        public string FontFamilyName { get; set; }
        public float FontSize { get; set; }
    }

    /// <summary>Styles by classification key; an unregistered type answers a fresh empty style (plain text's is kept).</summary>
    public class HighlightingStyleRegistry : IHighlightingStyleRegistry
    {
        private readonly Dictionary<string, Tuple<IClassificationType, IHighlightingStyle>> styles = new Dictionary<string, Tuple<IClassificationType, IHighlightingStyle>>();
        public IHighlightingStyle this[IClassificationType classificationType]
        {
            get
            {
                if (classificationType == null) return null;
                lock (styles)
                {
                    if (!styles.TryGetValue(classificationType.Key, out var s)) { s = Tuple.Create(classificationType, (IHighlightingStyle)new HighlightingStyle()); styles[classificationType.Key] = s; }
                    return s.Item2;
                }
            }
        }
        public bool Contains(IClassificationType classificationType) { lock (styles) return classificationType != null && styles.ContainsKey(classificationType.Key); }
        public void Register(IClassificationType classificationType, IHighlightingStyle style) => Register(classificationType, style, false);
        public void Register(IClassificationType classificationType, IHighlightingStyle style, bool overwriteExisting)
        {
            lock (styles) if (overwriteExisting || !styles.ContainsKey(classificationType.Key)) styles[classificationType.Key] = Tuple.Create(classificationType, style);
        }
        public void Unregister(IClassificationType classificationType) { lock (styles) styles.Remove(classificationType.Key); }
        public IEnumerable<IClassificationType> ClassificationTypes { get { lock (styles) return styles.Values.Select(v => v.Item1).ToList(); } }
    }

    public static class AmbientHighlightingStyleRegistry
    {
        public static IHighlightingStyleRegistry Instance { get; } = new HighlightingStyleRegistry();
    }
}

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining
{
    public enum OutliningMode { None, Automatic, Manual }

    [Flags]
    public enum OutliningState { None = 0, Expanded = 1, Collapsed = 2 }

    public class CollapsedStateChangedEventArgs : EventArgs
    {
        public CollapsedStateChangedEventArgs(IOutliningNode node) { Node = node; }
        public IOutliningNode Node { get; }
    }
    public delegate void CollapsedStateChangedEventHandler(object sender, CollapsedStateChangedEventArgs e);

    public interface IOutliningNodeDefinition
    {
        string Key { get; }
        bool IsImplementation { get; set; }
        bool IsDefaultCollapsed { get; set; }
        object DefaultCollapsedContent { get; set; }
    }

    public interface IOutliningNode
    {
        IOutliningNodeDefinition Definition { get; }
        TextSnapshotRange SnapshotRange { get; }
        bool IsCollapsed { get; set; }
        IList<IOutliningNode> Children { get; }
        IOutliningNode FindNodeRecursive(int offset);
    }

    internal class OutliningNode : IOutliningNode
    {
        public OutliningNode(IOutliningNodeDefinition definition, TextSnapshotRange range) { Definition = definition; SnapshotRange = range; }
        public IOutliningNodeDefinition Definition { get; }
        public TextSnapshotRange SnapshotRange { get; }
        public bool IsCollapsed { get; set; }
        public IList<IOutliningNode> Children { get; } = new List<IOutliningNode>();
        public IOutliningNode FindNodeRecursive(int offset)
        {
            foreach (var c in Children) if (c.SnapshotRange.TextRange.IntersectsWith(offset)) return c.FindNodeRecursive(offset) ?? c;
            return SnapshotRange.Snapshot == null || SnapshotRange.TextRange.IntersectsWith(offset) ? this : null;
        }
    }

    /// <summary>The document's outlining nodes, built from the language's outliner, and their collapsed state.</summary>
    public class OutliningManager
    {
        private readonly ActiproSoftware.Text.Implementation.EditorDocument document;
        private OutliningNode root;
        internal OutliningManager(ActiproSoftware.Text.Implementation.EditorDocument document) { this.document = document; }
        public event CollapsedStateChangedEventHandler CollapsedStateChanged;
        public IOutliningNode RootNode { get { if (root == null) InitializeOutlining(); return root; } }
        /// <summary>
        /// This stub builds the nodes only once, when RootNode is first read, and never again on
        /// its own, whereas SyntaxEditor rebuilds outlining in automatic mode when the outliner's
        /// UpdateTrigger fires.
        /// </summary>
        public void InitializeOutlining()
        {
            root = new OutliningNode(null, new TextSnapshotRange(document.CurrentSnapshot, document.CurrentSnapshot.TextRange));
            var outliner = document.Language?.GetService<IOutliner>();
            var source = outliner?.GetOutliningSource(document.CurrentSnapshot);
            if (source == null) return;
            // Every node from the source becomes a direct child of the root in this stub, even one
            // whose range lies inside another, whereas SyntaxEditor nests nodes under the nodes
            // that contain them; FindNodeRecursive therefore finds only the first top-level node
            // that covers the offset.
            foreach (var n in source.GetNodes()) root.Children.Add(new OutliningNode(n.Item1, new TextSnapshotRange(document.CurrentSnapshot, n.Item2)));
        }
        public OutliningState GetOutliningState(TextSnapshotRange snapshotRange)
        {
            var node = RootNode.FindNodeRecursive(snapshotRange.StartOffset);
            if (node == null || node == root) return OutliningState.None;
            return node.IsCollapsed ? OutliningState.Collapsed : OutliningState.Expanded;
        }
        public void SetCollapsed(IOutliningNode node, bool collapsed) { node.IsCollapsed = collapsed; CollapsedStateChanged?.Invoke(this, new CollapsedStateChangedEventArgs(node)); }
    }

    public enum AutomaticOutliningUpdateTrigger { None, TextChanged, ParseDataChanged }

    public interface IOutliningSource
    {
        /// <summary>Each node's definition and range, outer ones first.</summary>
        IEnumerable<Tuple<IOutliningNodeDefinition, TextRange>> GetNodes();
    }

    public interface IOutliner
    {
        AutomaticOutliningUpdateTrigger UpdateTrigger { get; }
        IOutliningSource GetOutliningSource(ITextSnapshot snapshot);
    }
}

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation
{
    /// <summary>Draws into a text view on GDI+.</summary>
    public class TextViewDrawContext
    {
        private readonly Graphics graphics;
        public TextViewDrawContext(Graphics graphics, Rectangle textAreaBounds) { this.graphics = graphics; TextAreaBounds = textAreaBounds; }
        public Rectangle TextAreaBounds { get; }
        public void FillRectangle(Rectangle rect, Color color) { using (var b = new SolidBrush(color)) graphics.FillRectangle(b, rect); }
        /// <summary>
        /// This stub gives only Dot and Dash a dash pattern, so DashDot and Squiggle are drawn as
        /// plain solid lines, whereas SyntaxEditor draws Squiggle as a wavy line and DashDot with a
        /// dash-dot pattern.
        /// </summary>
        public void DrawRectangle(Rectangle rect, Color color, LineKind kind, float width) { using (var p = Pen(color, kind, width)) graphics.DrawRectangle(p, rect); }
        public void DrawGeometry(Point location, GraphicsPath path, Color color, LineKind kind, float width)
        {
            using (var p = Pen(color, kind, width)) { var s = graphics.Save(); graphics.TranslateTransform(location.X, location.Y); graphics.DrawPath(p, path); graphics.Restore(s); }
        }
        public void DrawImage(Point location, Image image) => graphics.DrawImage(image, location);
        private static Pen Pen(Color color, LineKind kind, float width)
            => new Pen(color, Math.Max(1f, width)) { DashStyle = kind == LineKind.Dot ? DashStyle.Dot : kind == LineKind.Dash ? DashStyle.Dash : DashStyle.Solid };
    }

    public class EditorSearchOptions : ActiproSoftware.Text.Searching.Implementation.SearchOptions { }

    public class DefaultTextViewLineNumberProvider : ITextViewLineNumberProvider
    {
        public virtual string GetLargestLineNumberText(ITextView view) => view == null ? string.Empty : view.CurrentSnapshot.Lines.Count.ToString();
        public virtual string GetLineNumberText(ITextViewLine viewLine) => viewLine == null ? string.Empty : (viewLine.StartPosition.Line + 1).ToString();
    }
}

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments
{
    public enum AdornmentChangeReason { Other, ViewClosed, SourceClosed, ViewLinesChanged, TagsChanged }

    public class AdornmentLayerDefinition
    {
        public AdornmentLayerDefinition(string key) : this(key, null) { }
        public AdornmentLayerDefinition(string key, IEnumerable<Ordering> orderings) { Key = key; Orderings = orderings ?? Enumerable.Empty<Ordering>(); }
        public string Key { get; }
        public IEnumerable<Ordering> Orderings { get; }
    }

    public static class AdornmentLayerDefinitions
    {
        public static readonly AdornmentLayerDefinition TextBackground = new AdornmentLayerDefinition("TextBackground");
        public static readonly AdornmentLayerDefinition Highlight = new AdornmentLayerDefinition("Highlight");
        public static readonly AdornmentLayerDefinition Guides = new AdornmentLayerDefinition("Guides");
        public static readonly AdornmentLayerDefinition Selection = new AdornmentLayerDefinition("Selection");
    }

    public interface IAdornment
    {
        object Tag { get; }
        Point Location { get; }
        Size Size { get; }
        ITextViewLine ViewLine { get; }
        TextSnapshotRange SnapshotRange { get; }
    }

    public delegate void DrawAdornmentCallback(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation.TextViewDrawContext context, IAdornment adornment);

    public class Adornment : IAdornment
    {
        internal DrawAdornmentCallback Draw;
        public object Tag { get; internal set; }
        public Point Location { get; internal set; }
        public Size Size { get; internal set; }
        public ITextViewLine ViewLine { get; internal set; }
        public TextSnapshotRange SnapshotRange { get; internal set; }
    }

    /// <summary>The adornments of one layer of a view, drawn by their callbacks.</summary>
    public class AdornmentLayer
    {
        private readonly List<Adornment> adornments = new List<Adornment>();
        public AdornmentLayer(AdornmentLayerDefinition definition) { Definition = definition; }
        public AdornmentLayerDefinition Definition { get; }
        public IEnumerable<IAdornment> Adornments => adornments;
        /// <summary>
        /// This stub ignores reason, trackingModes and adornmentTag, so the adornment keeps the
        /// range exactly as given, whereas SyntaxEditor uses trackingModes to carry the range
        /// through later edits.
        /// </summary>
        public IAdornment AddAdornment(AdornmentChangeReason reason, DrawAdornmentCallback draw, Rectangle bounds, object tag, ITextViewLine viewLine, TextSnapshotRange snapshotRange, TextRangeTrackingModes trackingModes, object adornmentTag)
        {
            var a = new Adornment { Draw = draw, Location = bounds.Location, Size = bounds.Size, Tag = tag, ViewLine = viewLine, SnapshotRange = snapshotRange };
            adornments.Add(a);
            return a;
        }
        public void RemoveAllAdornments(AdornmentChangeReason reason) => adornments.Clear();
        public void Draw(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation.TextViewDrawContext context) { foreach (var a in adornments.ToList()) a.Draw?.Invoke(context, a); }
    }
}

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments.Implementation
{
    /// <summary>Lays an adornment on each visible view line for every tag of type TTag the document's taggers give there.</summary>
    /// <summary>An adornment manager as the editor drives it.</summary>
    public interface IAdornmentManager
    {
        void Refresh();
        void Draw(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation.TextViewDrawContext context);
        void Close();
    }

    public interface IAdornmentManagerFactory
    {
        IAdornmentManager CreateManager(ITextView view);
    }

    public abstract class DecorationAdornmentManagerBase<TView, TTag> : IAdornmentManager where TView : class, ITextView where TTag : ITag
    {
        protected DecorationAdornmentManagerBase(TView view, AdornmentLayerDefinition layerDefinition) : this(view, layerDefinition, false) { }
        /// <summary>
        /// This stub ignores isForLanguage.
        /// </summary>
        protected DecorationAdornmentManagerBase(TView view, AdornmentLayerDefinition layerDefinition, bool isForLanguage)
        { View = view; AdornmentLayer = new AdornmentLayer(layerDefinition); }
        public TView View { get; }
        protected AdornmentLayer AdornmentLayer { get; }
        protected abstract void AddAdornment(AdornmentChangeReason reason, ITextViewLine viewLine, TagSnapshotRange<TTag> tagRange, TextBounds bounds);
        protected virtual void OnClosed() { }
        public void Close() => OnClosed();
        public void Draw(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation.TextViewDrawContext context) => AdornmentLayer.Draw(context);

        /// <summary>Rebuilds the layer from the document's taggers of TTag over the visible lines.</summary>
        public void Refresh()
        {
            AdornmentLayer.RemoveAllAdornments(AdornmentChangeReason.ViewLinesChanged);
            var doc = View.SyntaxEditor.Document;
            if (doc == null) return;
            var taggers = doc.Properties.Values.OfType<ITagger<TTag>>().ToList();
            foreach (var line in View.VisibleViewLines)
            {
                var range = new NormalizedTextSnapshotRangeCollection(new TextSnapshotRange(View.CurrentSnapshot, line.TextRange));
                foreach (var tagger in taggers)
                    foreach (var tag in tagger.GetTags(range, null))
                    {
                        var first = View.SyntaxEditor.ActiveView.GetCharacterBounds(View.CurrentSnapshot.OffsetToPosition(Math.Max(tag.SnapshotRange.StartOffset, line.StartOffset)));
                        var last = View.SyntaxEditor.ActiveView.GetCharacterBounds(View.CurrentSnapshot.OffsetToPosition(Math.Min(tag.SnapshotRange.EndOffset, line.EndOffset)));
                        AddAdornment(AdornmentChangeReason.TagsChanged, line, tag, new TextBounds(first.X - line.Bounds.X + View.ScrollState.HorizontalAmount, first.Y, Math.Max(1, last.X - first.X), first.Height));
                    }
            }
        }
    }

    /// <summary>Makes the adornment manager of type T for a view (constructed with the view).</summary>
    public class AdornmentManagerProvider<T> : IAdornmentManagerFactory where T : class
    {
        private readonly Type type;
        public AdornmentManagerProvider(Type type) { this.type = type; }
        public T GetAdornmentManager(ITextView view) => (T)Activator.CreateInstance(type, view);
        IAdornmentManager IAdornmentManagerFactory.CreateManager(ITextView view) => GetAdornmentManager(view) as IAdornmentManager;
    }
}

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt
{
    public interface IIntelliPromptSession
    {
        bool IsOpen { get; }
        IntelliPromptSessionTypes SessionType { get; }
        IEditorView View { get; }
        void Close(bool cancelled);
    }

    public class IntelliPromptSessionCollection : IEnumerable<IIntelliPromptSession>
    {
        private readonly List<IIntelliPromptSession> sessions;
        internal IntelliPromptSessionCollection(List<IIntelliPromptSession> sessions) { this.sessions = sessions; }
        /// <summary>The open session of the type, or null.</summary>
        public IIntelliPromptSession this[IntelliPromptSessionTypes type] => sessions.FirstOrDefault(s => s.SessionType == type);
        public IEnumerator<IIntelliPromptSession> GetEnumerator() => sessions.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class IntelliPromptManager
    {
        private readonly List<IIntelliPromptSession> sessions = new List<IIntelliPromptSession>();
        internal IntelliPromptManager(SyntaxEditor editor) { }
        public IntelliPromptSessionCollection Sessions => new IntelliPromptSessionCollection(sessions.Where(s => s.IsOpen).ToList());
        internal void Add(IIntelliPromptSession session) { if (!sessions.Contains(session)) sessions.Add(session); }
        internal void Remove(IIntelliPromptSession session) => sessions.Remove(session);
        public void CloseAllSessions() { foreach (var s in Sessions) s.Close(true); sessions.Clear(); }
    }
}

