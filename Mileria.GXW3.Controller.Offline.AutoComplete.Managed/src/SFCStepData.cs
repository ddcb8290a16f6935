/*
 * Fills the shared table with the bit steps of an SFC body, taken from the auto-complete callback.
 * MakeData looks up the element and returns unless it is an SFC body, renames the table's second
 * column, then builds a temporary four-column table for the callback to fill. It copies the name
 * and title columns of each returned row into the table, together with the step icon and the name
 * of the body's parent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using System.Data;
using System.Drawing;
using System.Reflection;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    class SFCStepData : SFCData
    {
        #region Fields
        /// <summary>
        /// Source of the step list; it is set once by the constructor.
        /// </summary>
        private IAutoCompleteCallback m_callback;
        /// <summary>
        /// Shared by all instances and holds a single step icon, loaded by the first constructor
        /// call.
        /// </summary>
        private static List<Icon> m_icons;
        #endregion

        #region Constructor
        internal SFCStepData(IAutoCompleteCallback callback)
        {
            if (m_icons == null)
            {
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                string szProgramFilePathStart = this.GetType().Namespace + "._Image.";
                m_icons = new List<Icon>();

                m_icons.Add(new Icon(executingAssembly.GetManifestResourceStream(szProgramFilePathStart + "PrgAcSfcStep.ico"))); 
            }
            m_callback = callback;
        }
        #endregion

        #region Methods
        public override void MakeData(object initData)
        {
            // initData must be a boxed ulong; any other type fails at this cast.
            ulong elementId = (ulong)initData;
            IElement sfcOrStepElement = null;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                sfcOrStepElement = entityProvider.FindElement(elementId);
                // Elements other than SFC bodies add no rows.
                if (Project.Types.SfcBody != sfcOrStepElement.Type)//We only provide steps for SFC
                {
                    return;
                }
                //
                // In the SFC there are three types of step: initial step
                // (bit and word), step (bit and word), and final step (bit and word).
                //
                //Only bit steps are provided.
                GXW3StringID[] caption4StepBitSymbol = new GXW3StringID[] { GXW3StringID.STRID_STR10, GXW3StringID.STRID_STR13, GXW3StringID.STRID_STR01, GXW3StringID.STRID_STR12 };
                // The second column of the shared table is renamed on every call to match the
                // second caption of the temporary table below.
                m_dataTable.Columns[1].ColumnName = Singleton<ResourceAdapter>.Instance.GetString(GXW3StringID.STRID_STR13);
                DataTable stepTable = CreateDataTable(caption4StepBitSymbol);
                // The temporary table is passed by ref so the callback can fill or replace it.
                m_callback.GetAutoCompleteList(0x20000000, ref stepTable);
                foreach (DataRow stepRow in stepTable.Rows)
                {
                    DataRow noDataRow = m_dataTable.NewRow();
                    noDataRow[0] = m_icons[0];
                    noDataRow[1] = stepRow[1].ToString();
                    // Every row gets the name of the SFC body's parent element in its third
                    // column.
                    noDataRow[2] = sfcOrStepElement.Parent.Name;
                    noDataRow[3] = stepRow[3].ToString();
                    m_dataTable.Rows.Add(noDataRow);
                }
                // The temporary rows are released once they have been copied into the shared
                // table.
                if (stepTable != null)
                {
                    stepTable.Clear();
                    stepTable = null;
                }
            }
        }
        #endregion
    }
}
