// The rest of ConsistencyCheckModel (the first commit holds only one half of the partial class),
// written from the model's own calls and from ConsistencyCheck.SetParameter: the results its
// steps return, its initialization (string table, result list, the unit add-on management
// controller from the service bus, initialized for the unit's navigator) and the suite's install
// folder, whose AddonInfo folder holds the PC's add-on information files.
using System;
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Managed
{
    /// <summary>Result of the model's steps.</summary>
    internal enum Result
    {
        OK = 0,
        NG = -1
    }

    partial class ConsistencyCheckModel
    {
        public void Initialize(UInt32 uiUnitType, string szUnitName, Int64 lFunctionID, Int64 lSubFunctionID)
        {
            m_stringTable = StringTable.CreateStringTable(this);
            m_ConsistencyCheckResultDataList = new List<ConsistencyCheckResultData>();
            m_UnitType = uiUnitType;
            m_UnitName = szUnitName;
            m_iDNaviMainNum = (int)lFunctionID;
            m_iDNaviSubNum = (int)lSubFunctionID;

            IAddOnManagementController controller;
            if (new ServiceProvider().ProvideService(out controller) && controller != null)
            {
                controller.Initialize(uiUnitType, m_DnaviClient, lFunctionID, lSubFunctionID);
                m_AddOnManagementController = controller;
            }
        }

        /// <summary>The suite's install folder, ending in a separator.</summary>
        private static string GetInstallPath()
        {
            string path = null;
            using (Microsoft.Win32.RegistryKey rkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\MELVIRIX\\SWnDN-GPPW3\\CurrentVersion"))
            {
                if (rkey != null)
                {
                    path = rkey.GetValue("InstallPath") as string;
                }
            }
            if (string.IsNullOrEmpty(path))
            {
                path = AppDomain.CurrentDomain.BaseDirectory;
            }
            return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
        }
    }
}
