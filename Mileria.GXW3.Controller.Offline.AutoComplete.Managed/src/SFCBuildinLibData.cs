/*
 * Gives the language mask for built-in library auto-complete data in SFC: an SFC body element
 * yields a mask with bit (SFC - 1) set, and any other element yields 0.
 */
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>
    /// Provide auto complete data
    /// </summary>
    class SFCBuildinLibData : DiagramBuildinLibData
    {
        /// <summary>
        ///  store target language of this data
        /// </summary>
        readonly int SFCLanguage = 1 << (ProgramLanguageType.SFC - 1);

        /// <summary>
        ///  Get language
        /// </summary>
        /// <param name="ElementId">ElementId</param>
        /// <returns>int</returns>
        protected override int GetLanguage(ulong ElementId)
        {
            int ret = 0;
            IElement elm = null;
            using (EntityProvider prov = new EntityProvider())
            {
                elm = prov.FindElement(ElementId);
            }
            // Only the element type is compared; unlike an FBD body, an SFC body does not pick a
            // different bit from its function mode.
            if (Project.Types.SfcBody == elm.Type)
            {
                ret = SFCLanguage;
            }
            return ret;
        }

    }
}
