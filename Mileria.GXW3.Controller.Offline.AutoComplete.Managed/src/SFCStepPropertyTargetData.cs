/*
 * Adds step-property target candidates from the editor callback to the inherited table, using its
 * own request kind and icon. The element is looked up and the provider disposed before any other
 * work. A missing or non-SFC element returns at once. Otherwise column 1 is renamed to the
 * step-name header and each callback row is copied with the fixed icon and step label.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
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
            // Loaded once into a static list shared by all instances; index 0 is the only icon.
            if (m_icons == null)
            {
                Assembly assemb = Assembly.GetExecutingAssembly();
                string namespc = GetType().Namespace + "._Image.";

                m_icons = new List<Icon>();
                m_icons.Add(new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcSfcStepPropTarget.ico")));
            }
            m_callback = callback;
        }

        /// <summary>
        ///  Make step property target data of SFC body element
        /// </summary>
        /// <param name="initData">initData (element id of the SFC body)</param>
        public override void MakeData(object initData)
        {
            // As SFCStepPropertyData: the editor lists the steps a step property can target; only
            // SFC bodies give rows.
            ulong sfcElementId = (ulong)initData;
            IElement elem = null;
            using (EntityProvider provider = new EntityProvider())
            {
                elem = provider.FindElement(sfcElementId);
            }
            // A null element also returns early, so an id that resolves to nothing adds no rows.
            if (null == elem || Project.Types.SfcBody != elem.Type)
            {
                return;
            }
            GXW3StringID[] ids = {
                    GXW3StringID.DN_AUTOCOMPLETE_IMAGE_LABEL,
                    GXW3StringID.DN_AUTOCOMPLETE_IMAGE_SFC_STEPNAME,
                    GXW3StringID.DN_AUTOCOMPLETE_IMAGE_TITLE,
                    GXW3StringID.DN_AUTOCOMPLETE_IMAGE_COMMENT,
                    };
            // Renaming column 1 changes only its header; rows already in the table are kept.
            m_dataTable.Columns[1].ColumnName =
                Singleton<ResourceAdapter>.Instance.GetString(GXW3StringID.DN_AUTOCOMPLETE_IMAGE_SFC_STEPNAME);

            DataTable tbl = CreateDataTable(ids);
            // The callback is asked with the SFCStepPropertyTarget kind; tbl is passed by ref and
            // may come back as a different table.
            m_callback.GetAutoCompleteList(AutoCompleteDataType.SFCStepPropertyTarget, ref tbl);
            // Each row contributes its column 1 name and column 3 comment; column 2 always gets
            // the same localized step string, and the new rows follow any already in m_dataTable.
            foreach (DataRow row in tbl.Rows)
            {
                DataRow dr = m_dataTable.NewRow();
                dr[0] = m_icons[0];
                dr[1] = row[1].ToString();
                dr[2] = Singleton<ResourceAdapter>.Instance.GetString(GXW3StringID.DN_AUTOCOMPLETE_IMAGE_SFC_STEP);
                dr[3] = row[3].ToString();
                m_dataTable.Rows.Add(dr);
            }
            // The temporary table is emptied once its rows have been copied.
            tbl.Clear();
        }
    }
}
