using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>The project element: the unit number addend of the GXW2 FX program conversion
    /// (1 for a CPU unit, 2 for a CPU bus unit), read by the GXW2 program converters.</summary>
    public partial interface IProject : IElement
    {
        long GXW2FXVConvertAddUnitNumber { get; }
    }
}
