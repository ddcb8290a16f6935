using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>
    /// Provide auto complete data
    /// </summary>
    class SFCStepPropertyTargetData : SFCData
    {
        /// <summary>
        ///  Store icons
        /// </summary>
        private static List<Icon> m_icons;

        /// <summary>
        /// Callback
        /// </summary>
        private IAutoCompleteCallback m_callback;

        /// <summary>
        /// Initialize local label data table
        /// </summary>
        /// <param name="callback">callback</param>
        internal SFCStepPropertyTargetData(IAutoCompleteCallback callback)
        {
            // The single icon is loaded once and shared by all instances.
            if (m_icons == null)
            {
                Assembly assemb = Assembly.GetExecutingAssembly();
                string namespc = GetType().Namespace + "._Image.";

                m_icons = new List<Icon>();
                m_icons.Add(new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcSfcStepPropTarget.ico")));
            }
            m_callback = callback;
        }
    }
}
