namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Library
{
    /// <summary>
    /// Classification id of the project's unit FB library element, whose updates the auto-complete
    /// controller (147) listens to; numbered after the last project rule id in use.
    /// </summary>
    public struct Types
    {
        public static uint UnitFB = 0x021020f0;
    }
}
