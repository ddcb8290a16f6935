namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// The memory card parameter under the CPU parameter folder (the element the memory card
    /// dialog and the PLC data operations read). All behavior comes from ParameterInfo.
    /// </summary>
    public class ParameterMemoryCard : ParameterInfo
    {
    }
}
