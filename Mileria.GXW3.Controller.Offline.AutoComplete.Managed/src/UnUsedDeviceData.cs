/*
 * Builds auto-complete rows for devices described by device code sets, listing the matching
 * devices from the device list generator together with their comments. Initialize reuses or
 * creates the table, creates the device analyzer on first use, and accepts only an element id
 * paired with a non-empty list of code sets. It climbs from the element to its enclosing POU, then
 * calls CollectData for each set. CollectData normalizes the device name, derives a type name for
 * pointer devices, gathers either sibling POUs for local devices or all project POUs for global
 * ones, and adds one row per generated record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    class UnUsedDeviceData : AutoCompleteData
    {
        #region Fields
        private bool m_bDisposed;
        /// <summary>
        /// Shared icons: index 0 is used for global devices and index 1 for local devices; both are
        /// loaded by the first constructor call.
        /// </summary>
        static List<Icon> m_icons = null;
        static string m_szGvDevIconName = "PrgAcGvlDev.ico";
        static string m_szLvDevIconName = "PrgAcLvlDev.ico";
        static string m_szImage = "._Image.";
        /// <summary>
        /// Created on the first Initialize and released only on an explicit Dispose.
        /// </summary>
        private Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy m_deviceAnalyzer;
        /// <summary>
        /// Only pointer devices are mapped to a data type; every other kind leaves the type column
        /// empty.
        /// </summary>
        private Dictionary<short, DataType> m_kindTypeMap = new Dictionary<short, DataType>
        {
            { DeviceKind.DeviceKindPointer, DataType.VarType_Pointer },
        };
        #endregion

        #region Constructor
        internal UnUsedDeviceData()
        {
            if (m_icons == null)
            {
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                string szPathStart = this.GetType().Namespace + m_szImage;
                m_icons = new List<Icon>();
                m_icons.Add(new Icon(executingAssembly.GetManifestResourceStream(szPathStart + m_szGvDevIconName)));
                m_icons.Add(new Icon(executingAssembly.GetManifestResourceStream(szPathStart + m_szLvDevIconName)));
            }
            m_deviceAnalyzer = null;
        }
        #endregion

        #region Override the Dispose function
        protected override void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                if (disposing && m_deviceAnalyzer != null)
                {
                    m_deviceAnalyzer.Dispose();
                    m_deviceAnalyzer = null;
                }

                m_bDisposed = true;
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Methods
        public override void Initialize(object subType, object initData)
        {
            // The table is reused and cleared between calls; it is recreated only after
            // InvalidateData has set it to null.
            if (null == m_dataTable)
            {
                m_dataTable = CreateDataTable();
            }
            else
            {
                m_dataTable.Clear();
            }

            if (null == m_deviceAnalyzer)
            {
                m_deviceAnalyzer = new CDeviceAnalyzerProxy();
            }

            //Get the args.
            Tuple<ulong, List<DeviceCodeSet>> args = null;
            // Any other argument type returns with the table left empty.
            if (initData is Tuple<ulong, List<DeviceCodeSet>>)
            {
                args = initData as Tuple<ulong, List<DeviceCodeSet>>;
                // An empty code-set list returns with the table left empty.
                if (0 >= args.Item2.Count)
                {
                    return;
                }
            }
            else
            {
                return;
            }

            //Initialize
            ulong currentElementId = args.Item1;
            List<DeviceCodeSet> devCodeSet = args.Item2;

            //Get ElemId.
            using (EntityProvider ep = new EntityProvider())
            {
                IElement currentElement = ep.FindElement(currentElementId);
                IElement pouElement = null;
                // Walks up the parents until an element implements IPou; the starting element
                // counts if it is itself a POU. For example, a body inside a POU resolves to that
                // POU.
                while ((null != currentElement) && (null == pouElement))
                {
                    pouElement = currentElement as IPou;
                    currentElement = currentElement.Parent;
                }
                // If no POU is found above the element, the original element id is passed to
                // CollectData unchanged.
                if (null != pouElement)
                {
                    currentElementId = pouElement.ElemId;
                }
            }

            //Collect datas.
            foreach (DeviceCodeSet set in devCodeSet)
            {
                // Rows accumulate in the table across all code sets.
                CollectData(currentElementId, set);
            }
        }

        public override void InvalidateData()
        {
            if (m_dataTable != null)
            {
                m_dataTable.Clear();
                m_dataTable = null;
            }
        }

        /// <summary>
        /// Four column captions, one for each of the four row fields filled by CollectData.
        /// </summary>
        protected DataTable CreateDataTable()
        {
            GXW3StringID[] captionCols = new GXW3StringID[] { GXW3StringID.STRID_STR10, 
                                                              GXW3StringID.STRID_STR11, 
                                                              GXW3StringID.STRID_STR01, 
                                                              GXW3StringID.STRID_STR12 };
            return CreateDataTable(captionCols);
        }

        /// <summary>
        /// Always returns null; the rows are not exposed through this method.
        /// </summary>
        public override object GetData()
        {
            return null;
        }

        protected void CollectData(ulong elementId, DeviceCodeSet devCodeSet)
        {
            //Get normalize name.
            string normalizeName = m_deviceAnalyzer.GetDeviceStringEx(devCodeSet.DevCode, devCodeSet.ExtCode, 0, devCodeSet.ExtNo, false, 0, devCodeSet.IsLocal);

            //Get PlcType.
            short deviceKind = m_deviceAnalyzer.GetDeviceKind(normalizeName);
            string strPlcType = "";
            // For example, a pointer device gets the definition name of the pointer data type in
            // column 2; any other device kind gets an empty string.
            if (m_kindTypeMap.ContainsKey(deviceKind))
            {
                using (IDataTypeConverter converter = new DataTypeConverter())
                {
                    strPlcType = converter.ConvertNameToDefName(converter.ConvertIdToName((ulong)m_kindTypeMap[deviceKind]));
                }
            }

            //Find the Pou element.
            List<ulong> pouIds = new List<ulong>();
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // Local devices are searched in the POU-typed children of the element's parent, so
                // the element must exist and have a parent; global devices are searched in every
                // POU in the project.
                if (devCodeSet.IsLocal)
                {
                    foreach (IElement element in entityProvider.FindElement(elementId).Parent.FindChildren(Project.Types.Pou))
                    {
                        pouIds.Add(element.ElemId);
                    }
                }
                else
                {
                    IElement projElem = entityProvider.FindRoot("Project");
                    foreach (IElement element in projElem.FindDescendants(Project.Types.Pou))
                    {
                        pouIds.Add(element.ElemId);
                    }
                }
            }

            //
            // Comment:Get Comment info with Symbol info.
            //
            IDeviceListGenerator deviceListGenerator;
            ServiceProvider provider = new ServiceProvider();
            provider.ProvideService(out deviceListGenerator);

            // Whether to search safety devices is decided from the normalized name by the device
            // analyzer.
            List<IDeviceListRecord> devayaRecords = deviceListGenerator.GenerateDeviceList(normalizeName, pouIds, m_deviceAnalyzer.IsSafetyDevice(normalizeName), DeviceListDisplayMode.All);
            Icon icon = m_icons[0];
            // Every row added for a local code set gets the local-device icon.
            if (devCodeSet.IsLocal)
            {
                icon = m_icons[1];
            }

            foreach (IDeviceListRecord devayaRecord in devayaRecords)
            {
                DataRow noDataRow = m_dataTable.NewRow();
                noDataRow[0] = icon;
                //Not use the devCode and extCode, because they maybe eliminating zero.
                string strDeviceCode = devayaRecord.GetNormalizeName();
                noDataRow[1] = strDeviceCode;
                noDataRow[2] = strPlcType;
                string strDeviceComment = devayaRecord.GetComment();
                noDataRow[3] = strDeviceComment;
                // One row is added for each record the generator returns, so a single code set can
                // add zero or many rows.
                m_dataTable.Rows.Add(noDataRow);
            }
        }
        #endregion
    }
}
