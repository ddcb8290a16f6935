// A width and height in pixels.
namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter.Tools
{
    public struct Size2DFloat
    {
        public float Width { get; set; }
        public float Height { get; set; }

        /// <summary>
        /// Chaining to this() zero-initialises the struct, so its auto-properties may be set inside
        /// the constructor.
        /// </summary>
        public Size2DFloat(float width, float height)
            : this()
        {
            Width = width;
            Height = height;
        }
    }
}
