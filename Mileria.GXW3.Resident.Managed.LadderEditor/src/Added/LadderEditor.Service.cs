namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    /// <summary>
    /// The resident ladder editor is provided on the service bus under
    /// "Mileria.GXW3.Resident.Managed.LadderEditor.ILadderEditor" (Service.config), like the program
    /// structure and ST editor residents; its version members are those of LadderEditor.cs.
    /// </summary>
    sealed partial class LadderEditor
        : Mileria.GXW3.ServiceBus.Managed.IService
        , Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
    }
}
