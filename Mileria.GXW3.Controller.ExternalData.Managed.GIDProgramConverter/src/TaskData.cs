namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// The task data.
    /// </summary>
    public class TaskData : ProjectElement
    {
    }
}
