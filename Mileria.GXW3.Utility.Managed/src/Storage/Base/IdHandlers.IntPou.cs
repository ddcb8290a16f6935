namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    /// <summary>Integer ids (IntId).</summary>
    public static class IntIdHandler
    {
        /// <summary>
        /// Integer id strings ("_iid/...") are written and read by IdToStringTranslator and
        /// StringToIdTranslator themselves, so there is no translator of their own to make.
        /// </summary>
        public static void ActivateTranslator()
        {
        }
    }

    /// <summary>POU ids (PouId).</summary>
    public static class PouIdHandler
    {
        /// <summary>
        /// POU id strings ("_pid/...") are written and read by IdToStringTranslator and
        /// StringToIdTranslator themselves, so there is no translator of their own to make.
        /// </summary>
        public static void ActivateTranslator()
        {
        }
    }
}
