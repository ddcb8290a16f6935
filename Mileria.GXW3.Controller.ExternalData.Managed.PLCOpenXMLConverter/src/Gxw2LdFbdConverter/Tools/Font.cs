// A font named by family and point size, as the LD/FBD converters measure their text with.
namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter.Tools
{
    public class Font
    {
        public string Name { get; private set; }
        public double Size { get; private set; }

        public Font(string name, double size)
        {
            Name = name;
            Size = size;
        }
    }
}
