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
    class FBDBuildinLibData : DiagramBuildinLibData
    {
        /// <summary>
        ///  store target language of this data
        /// </summary>
        readonly int FBDLanguage = 1 << (ProgramLanguageType.FBD - 1);

        /// <summary>
        ///  store target language of this data
        /// </summary>
        readonly int FBDLanguageAction = 1 << (ProgramLanguageType.SFC_Step_FBD - 1);

        /// <summary>
        ///  store target language of this data
        /// </summary>
        readonly int FBDLanguageTran = 1 << (ProgramLanguageType.SFC_Tran_FBD - 1);

        /// <summary>
        ///  Get language
        /// </summary>
        /// <param name="ElementId">ElementId</param>
        /// <returns>int</returns>
        protected override int GetLanguage(ulong ElementId)
        {
            // One-bit language mask of an FBD body (an SFC transition or action body in FBD gives
            // its own bit, as BuildinLibData reads them); any other element gives 0.
            int ret = 0;
            IElement elm = null;
            using (EntityProvider prov = new EntityProvider())
            {
                elm = prov.FindElement(ElementId);
            }
            if (null != elm && Project.Types.FbdBody == elm.Type)
            {
                ret = FBDLanguage;
                Project.IBody body = elm as Project.IBody;
                if (null != body)
                {
                    if (0 != (FunctionMode.SfcTransition & body.FunctionMode))
                    {
                        ret = FBDLanguageTran;
                    }
                    else if (0 != (FunctionMode.SfcAction & body.FunctionMode))
                    {
                        ret = FBDLanguageAction;
                    }
                }
            }
            return ret;
        }
    }
}
