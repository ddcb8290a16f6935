/*
 * Supplies the icon for a POU comparison summary by picking one of two embedded editor icons based
 * on the owning control's language type. The icon getter first copies the language from the
 * control, then turns the chosen resource icon into a bitmap once and keeps it for later calls.
 */
using System;

using Mileria.GXW3.Controller.Comparison.Managed.Creators.Pou.Properties;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Pou
{
    public class PouAbstraction : SummaryAbstraction
    {
        /// <summary>
        /// Starts as ALL, which the getter treats as not yet read, and it overwrites the value from
        /// the control on first use.
        /// </summary>
        private Entity.Managed.Base.ProjectInfo.Project.POU_LANG_TYPE m_LanguageType = Entity.Managed.Base.ProjectInfo.Project.POU_LANG_TYPE.ALL;

        private System.Drawing.Image m_icon;

        public System.Drawing.Image Icon
        {
            get {
                if(m_LanguageType == Entity.Managed.Base.ProjectInfo.Project.POU_LANG_TYPE.ALL)
                {
                    PouControl<PouAbstraction> pou = this.Control as PouControl<PouAbstraction>;
                    m_LanguageType = pou.LanguageType;
                }

                if(m_icon == null)
                {
                    // Only ST gets the structured-text icon; every other language type, FBD
                    // included, falls back to the function-block icon.
                    System.Drawing.Icon iconObj = (Entity.Managed.Base.ProjectInfo.Project.POU_LANG_TYPE.ST == m_LanguageType) ?
                        Properties.Resources.StEditor :
                        Properties.Resources.FbdEditor;

                    // Because the bitmap is cached, the language type only matters on the first
                    // call, and the source icon is disposed after conversion.
                    m_icon = iconObj.ToBitmap();
                    iconObj.Dispose();
                }
                return m_icon;
            }
        }

        public override void ChangeResultTitle(Entity.Managed.Base.Comparison.IBaseResult e)
        {
        }
    }
}
