namespace Mileria.GXW3.Standard
{
    /// <summary>
    /// The Standard library's in-place list of a property grid, which the C++/CLI code only passes
    /// by address to the property grid it belongs to.
    /// </summary>
    public struct PropertyGridInplaceList
    {
    }
}
