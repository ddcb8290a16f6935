using Mileria.GXW3.Entity.Managed.Base.User;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    /// <summary>
    /// The two members the adapter calls and the first commit does not hold: the grid font rebuilt
    /// from the user's colour/font entry scaled by DispScale, and the window id the zoom signals name.
    /// </summary>
    public partial class DataAdapter
    {
        /// <summary>
        /// Rebuilds the grid font from this editor's colour/font entry scaled by DispScale (a size
        /// out of range is clamped by CheckGridFontSize); false, and the font kept, when the entry
        /// is missing or no font can be made.
        /// </summary>
        public bool UpdateFontInfo()
        {
            IColorFontInfo colorFontInfo = GetElementIF("User", Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo) as IColorFontInfo;
            ColorFontData colorFont;
            if (colorFontInfo == null || !colorFontInfo.GetColorFontData(Color_Font_Data_ID, out colorFont))
            {
                return false;
            }

            colorFont.font.lfHeight = (colorFont.font.lfHeight * DispScale) / 100;
            if (!CheckGridFontSize(ref colorFont.font))
            {
                return false;
            }

            if (m_fontInfo != null)
            {
                m_fontInfo.Dispose();
            }
            m_fontInfo = new FontInfo(colorFont.font);
            return true;
        }

        /// <summary>The window id the zoom signals name for this editor: its device comment element.</summary>
        public ulong GetTreeViewId()
        {
            return m_id;
        }
    }
}
