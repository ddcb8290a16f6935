// The one member of the comment editor's data adapter (021, Mileria.GXW3.WorkWindow.Device.Comment.Editor)
// that the frame number editor calls: the culture the suite shows, which picks the code page the
// frame codes are displayed in. 021 is not in the build and its DataAdapter does not hold this member,
// so the editor keeps it here, internal, until 021's adapter carries it.
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    internal class DataAdapter
    {
        /// <summary>The name of the culture the suite shows (e.g. "ja-JP").</summary>
        public string GetCurrentCultureName()
        {
            return GXW3CultureInfo.CurrentCulture.Name;
        }
    }
}
