// Stand-in for the DevExpress utility types (not served by NuGet): the enums and appearance settings the ladder editor's POU selector sets.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    /// <summary>A three-state switch: the view's default, on or off.</summary>
    public enum DefaultBoolean
    {
        Default,
        True,
        False,
    }

    /// <summary>Where a group's expand button stands relative to its text.</summary>
    public enum GroupElementLocation
    {
        Default,
        BeforeText,
        AfterText,
    }

    /// <summary>Which of an appearance's settings are used.</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
    }

    /// <summary>The colours and font of one element of a view.</summary>
    public class AppearanceObject
    {
        private Font m_font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            BackColor = Color.Empty;
            BackColor2 = Color.Empty;
            BorderColor = Color.Empty;
            ForeColor = Color.Empty;
        }

        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public AppearanceOptions Options { get; private set; }

        public Font Font
        {
            get { return m_font ?? System.Windows.Forms.Control.DefaultFont; }
            set { m_font = value; }
        }
    }
}
