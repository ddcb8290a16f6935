// The assembly's image resources (Properties/Resources.resx) as CrossreferenceControl reads them.
// The images are not in the first commit: the icon strip is one blank 16x16 frame, which the
// control's transparent colour (white) makes invisible.
using System.Drawing;

namespace Mileria.GXW3.Controller.Print.Managed.Properties
{
    internal class Resources
    {
        internal static Bitmap CrossReferenceList
        {
            get
            {
                var strip = new Bitmap(16, 16);
                using (var g = Graphics.FromImage(strip))
                {
                    g.Clear(Color.White);
                }
                return strip;
            }
        }
    }
}
