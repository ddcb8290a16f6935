namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Box element data of Melsec ladder. For Gid Data.
    /// </summary>
    public class MelsecLdBox : LdFbdBox
    {
        /// <summary>
        /// Gets or sets the reference variable id.
        /// </summary>
        public int RefVariableId { get; set; }
    }
}
