/*
 * Adds the SFC steps offered as step-property candidates to the inherited table by asking the
 * editor callback for its step list. MakeData acts only when the id names an SFC body: it renames
 * column 1 to the step-name header, has the callback fill a temporary table, and copies each row's
 * name and comment with a fixed icon and a fixed step label.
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
    class SFCStepPropertyData : SFCData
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
        internal SFCStepPropertyData(IAutoCompleteCallback callback)
        {
            // The single icon is loaded once into a static list that all instances share; index 0
            // is the only entry.
            if (m_icons == null)
            {
                Assembly assemb = Assembly.GetExecutingAssembly();
                string namespc = GetType().Namespace + "._Image.";

                m_icons = new List<Icon>();
                m_icons.Add(new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcSfcStepProp.ico")));
            }
            // The callback is kept for MakeData, which calls it for every SFC body.
            m_callback = callback;
        }

        /// <summary>
        ///  Make step property data of SFC body element
        /// </summary>
        /// <param name="initData">initData</param>
        public override void MakeData(object initData)
        {
            // initData must be a boxed ulong element id, otherwise the unboxing cast throws.
            ulong sfcElementId = (ulong)initData;
            IElement elem = null;
            using (EntityProvider provider = new EntityProvider())
            {
                elem = provider.FindElement(sfcElementId);

                // Any other element type leaves the table untouched.
                if (Project.Types.SfcBody == elem.Type)
                {
                    GXW3StringID[] ids = {
						    GXW3StringID.DN_AUTOCOMPLETE_IMAGE_LABEL,
						    GXW3StringID.DN_AUTOCOMPLETE_IMAGE_SFC_STEPNAME,
						    GXW3StringID.DN_AUTOCOMPLETE_IMAGE_TITLE,
						    GXW3StringID.DN_AUTOCOMPLETE_IMAGE_COMMENT,
						    };

                    // to match column name to the standard( instead of Labekl->RealStep label)
                    m_dataTable.Columns[1].ColumnName =
                        Singleton<ResourceAdapter>.Instance.GetString(GXW3StringID.DN_AUTOCOMPLETE_IMAGE_SFC_STEPNAME);

                    // get step list from callback
                    DataTable tbl = CreateDataTable(ids);
                    // The request code 0x40000000 is passed as is; tbl goes by ref, so the rows
                    // read afterwards are whatever table the callback leaves in it.
                    m_callback.GetAutoCompleteList(0x40000000, ref tbl);

                    // Only columns 1 and 3 of each callback row are copied; the rows are added
                    // after any rows m_dataTable already holds.
                    foreach (DataRow row in tbl.Rows)
                    {
                        DataRow dr = m_dataTable.NewRow();

                        dr[0] = m_icons[0];
                        dr[1] = row[1].ToString();
                        // Column 2 always receives the same localized step string, whatever the
                        // callback returned in that column.
                        dr[2] = Singleton<ResourceAdapter>
                            .Instance.GetString(GXW3StringID.DN_AUTOCOMPLETE_IMAGE_SFC_STEP);
                        dr[3] = row[3].ToString();

                        m_dataTable.Rows.Add(dr);
                    }

                    // The temporary rows are cleared once they have been copied.
                    if (tbl != null)
                    {
                        tbl.Clear();
                        tbl = null;
                    }

                }
            }
        }
    }
}
