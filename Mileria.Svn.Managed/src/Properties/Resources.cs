using System.IO;

namespace SvnAdapterManaged.Properties
{
    /// <summary>
    /// Resources of the Subversion layer: the pre-revprop-change hook program (part 059) that a new
    /// repository gets in its hooks folder, embedded at build time.
    /// </summary>
    internal static class Resources
    {
        internal static byte[] pre_revprop_change
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("pre_revprop_change"))
                using (MemoryStream buffer = new MemoryStream())
                {
                    stream.CopyTo(buffer);
                    return buffer.ToArray();
                }
            }
        }
    }
}
