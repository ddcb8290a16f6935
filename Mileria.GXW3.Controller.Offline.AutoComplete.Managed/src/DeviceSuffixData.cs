/*
 * Builds a fixed autocomplete list of device suffixes, each paired with a data type name. The
 * constructor loads one icon from the assembly's embedded resources into a static field, so every
 * instance shares it. Initialize asks the hardware-info service for a support value and fills the
 * table only on its first call; GetData then hands out that same table. The table is built once
 * and InvalidateData does nothing, so the support value seen on the first Initialize decides the
 * rows for the instance's lifetime.
 */
using System.Data;
using System.Drawing;
using System.Reflection;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    internal class DeviceSuffixData : AutoCompleteData
    {
        bool m_bDisposed = false;
        /// <summary>
        /// Shared by all instances; null means not yet loaded, and CreateIcons leaves it alone once
        /// it is set.
        /// </summary>
        private static Icon m_icon = null;

        internal DeviceSuffixData()
        {
            CreateIcons();
        }

        void CreateIcons()
        {
            if (m_icon != null)
            {
                return;
            }

            Assembly exeAssembly = Assembly.GetExecutingAssembly();
            // The resource name is the runtime type's namespace plus "._Image.PrgAcDevice.ico".
            string nameSpace = this.GetType().Namespace + "._Image.";

            m_icon = new Icon(exeAssembly.GetManifestResourceStream(nameSpace + "PrgAcDevice.ico"));
        }


        protected override void Dispose(bool disposing)
        {
            if (m_bDisposed == false)
            {
                m_bDisposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The initialize.
        /// </summary>
        /// <param name="subType">
        /// The sub type.
        /// </param>
        /// <param name="initData">
        /// The init data.
        /// </param>
        public override void Initialize(object subType, object initData)
        {
            IHWInfoProvider IHWInfo = null;
            ServiceProvider ServiceProvider = new ServiceProvider();
            ServiceProvider.ProvideService<IHWInfoProvider>(out IHWInfo);
            int iSupport = IHWInfo.GetSupportInfo(1ul, 20100ul);

            // The table is filled only once per instance; later calls keep the existing rows even
            // if the support value has changed since.
            if (m_dataTable != null)
            {
                return;
            }
            GXW3StringID[] stringIDs = new GXW3StringID[]
                {
                    GXW3StringID.ID_GXW3_REFDATA_MAIN_COL3_ICON,
                    GXW3StringID.ID_GXW3_REFDATA_MAIN_COL2_SYMBOL,
                    GXW3StringID.ID_GXW3_REFDATA_MAIN_COL2_NAME,
                    GXW3StringID.ID_GXW3_REFDATA_MAIN_COL2_CAPTION,
                };

            m_dataTable = CreateDataTable(stringIDs);

            using (IDataTypeConverter dataTypeConverter = new DataTypeConverter())
            {
                // The two lists differ only in the ":ED"/"LREAL" pair, so a support value of 1
                // yields four rows and any other value yields five.
                if (1 == iSupport)
                {
                    string[] sDevices 
                        = new string[]{ 
                                    ":U","WORD",
                                    ":D","DINT",
                                    ":UD","DWORD",
                                    ":E","REAL"
                        };

                    // Entries are read in pairs: the even index is the suffix and the odd index is
                    // the type name, so i = 2 gives ":D" and "DINT". Each row holds the icon, the
                    // suffix, the type name and ConvertNameToName's result for that type name, in
                    // the column order of the string IDs above.
                    for (int i = 0; i < sDevices.Length; i = i + 2)
                    {
                        DataRow row = m_dataTable.NewRow();

                        row[0] = m_icon;
                        row[1] = sDevices[i];
                        row[2] = sDevices[i + 1];
                        row[3] = dataTypeConverter.ConvertNameToName(sDevices[i + 1]);

                        m_dataTable.Rows.Add(row);
                    }
                }
                else
                {
                    string[] sDevices 
                        = new string[]{
                                    ":U","WORD",
                                    ":D","DINT",
                                    ":UD","DWORD",
                                    ":E","REAL",
                                    ":ED","LREAL",
                        };

                    for (int i = 0; i < sDevices.Length; i = i + 2)
                    {
                        DataRow row = m_dataTable.NewRow();

                        row[0] = m_icon;
                        row[1] = sDevices[i];
                        row[2] = sDevices[i + 1];
                        row[3] = dataTypeConverter.ConvertNameToName(sDevices[i + 1]);

                        m_dataTable.Rows.Add(row);
                    }
                }
            }
        }

        public override object GetData()
        {
            return m_dataTable;
        }

        public override void InvalidateData()
        {
        }
    }
}
