/*
 * Extends the WinForms TabControl with one TabStyleProvider per control, created along with it and
 * exposed through a getter only. The provider's settable properties group the colours, flags and
 * sizes used to draw the tabs.
 */
namespace Mileria.GXW3.Standard.Managed
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>The tab control of the suite's work windows, with its tab style settings.</summary>
    public class ClosableTabControl : TabControl
    {
        /// <summary>
        /// Readonly, so settings are changed by setting properties on the returned object. Until
        /// set, colours are Color.Empty, flags are false and numbers are zero.
        /// </summary>
        private readonly TabStyleProvider m_displayStyleProvider = new TabStyleProvider();

        public TabStyleProvider DisplayStyleProvider
        {
            get { return m_displayStyleProvider; }
        }
    }

    /// <summary>How ClosableTabControl's tabs are drawn.</summary>
    public class TabStyleProvider
    {
        public Color BorderColor { get; set; }

        public Color BorderColorHot { get; set; }

        public Color BorderColorSelected { get; set; }

        public Color CloserColor { get; set; }

        public bool FocusTrack { get; set; }

        public bool HotTrack { get; set; }

        public ContentAlignment ImageAlign { get; set; }

        public float Opacity { get; set; }

        public int Overlap { get; set; }

        public Point Padding { get; set; }

        public int Radius { get; set; }

        public bool ShowTabCloser { get; set; }

        public Color TextColor { get; set; }

        public Color TextColorDisabled { get; set; }

        public Color TextColorSelected { get; set; }
    }
}
