using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.HardwareInfo.Managed;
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
    }
}
