namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Common member of import and export.
    /// </summary>
    public class CommonImportExport
    {
        /// <summary>
        /// The progress logger.
        /// </summary>
        protected static ProgressLogger progressLogger;
    }
}
