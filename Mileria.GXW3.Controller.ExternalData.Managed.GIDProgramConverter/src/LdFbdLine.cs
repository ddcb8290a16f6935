namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Line element data. For Gid Data.
    /// </summary>
    public class LdFbdLine : LdFbdElement
    {
    }
}
