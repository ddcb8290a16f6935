/*
 * Fills the class's colour/font fields once: the first colour/font element under the "User" root
 * goes into m_colorFontElement, its ST data into m_stColorFontData, and the id of a slot that
 * routes the element's updates to ElementChanged into m_colorFontChangedSlotId.
 */
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    internal partial class ColorFont
    {
        /// <summary>
        /// Reads the ST colour/font data (ID 4) of the user's colour/font settings and follows their
        /// changes (ElementChanged). Without settings the default font and no colours stand.
        /// </summary>
        private void Initialize()
        {
            // The provider is disposed right after the lookup; only the found element reference is
            // kept.
            using (EntityProvider provider = new EntityProvider())
            {
                IRoot root = provider.FindRoot("User");
                IElement[] found = root == null ? null : root.FindDescendants(Types.ColorFontInfo);
                m_colorFontElement = (found != null && found.Length > 0) ? found[0] as IColorFontInfo : null;
            }

            ColorFontData data = null;
            // The fallback is used when there is no element, when GetColorFontData returns false,
            // or when it yields null data; it still carries the ST function id.
            if (m_colorFontElement == null || !m_colorFontElement.GetColorFontData(StColorFontDataID, out data) || data == null)
            {
                data = new ColorFontData { dwFunctionID = StColorFontDataID, font = defaultLogFont };
            }
            m_stColorFontData = data;

            if (m_colorFontElement != null)
            {
                // No slot is connected without an element, so m_colorFontChangedSlotId keeps
                // whatever value it had before.
                m_colorFontChangedSlotId = m_colorFontElement.Connect(m_signalHandler.CreateSlot((target, args) => ElementChanged(target as IElement, args),
                    Mileria.GXW3.Entity.Managed.Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling));
            }
        }
    }
}
