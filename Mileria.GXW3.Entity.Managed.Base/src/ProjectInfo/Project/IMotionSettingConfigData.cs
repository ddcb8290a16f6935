using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Provide a data acquisition access and method.
    /// </summary>
    public interface IMotionSettingConfigData : IProjectData
    {
        /// <summary>
        /// Get Slave information
        /// </summary>
        /// <returns>Slave information</returns>
        void GetSlaveInfo(out ST_MUC_CCIE_SLAVE_INFO[] stSlaveInfoArray);

        /// <summary>
        /// Get LinkDevice information
        /// </summary>
        /// <returns>LinkDevice information</returns>
        void GetLinkDeviceInfo(out ST_MUC_CCIE_LINKDEVICE_INFO[] stLinkDeviceArray);

        /// <summary>
        /// Gets the meta-table of IP address and GUID.
        /// </summary>
        /// <param name="mapSlaveIpToGuid"></param>
        void GetSlaveIpToGuidMap(out Dictionary<string, string> mapSlaveIpToGuid);

        /// <summary>
        /// Get information on Instancing motion module.
        /// </summary>
        /// <param name="ulIPAddress">IP address of motion module that is instanced </param>
        /// <param name="ulMultiDropNo">A module number assigned to the motion module that is instanced</param>
        /// <param name="bOptionEnableNetworkLabel">Network Label Option Enable Flag</param>
        /// <param name="bOptionCanOpenCompatible">Compatibility mode support flag when opening an old version environment file</param>
        /// <param name="stSlaveInfoArray">The instanced motion module information reflects this area.</param>
        void GetSlaveInfoForAddress(uint ulIPAddress, uint ulMultiDropNo, bool bOptionEnableNetworkLabel, bool bOptionCanOpenCompatible, out ST_MUC_CCIE_SLAVE_INFO[] stSlaveInfoArray);

        /// <summary>
        /// A flag to set and get work status of the “Accurate motion cooperation setting”.
        /// <br>0 : Normal mode (not in the "Accurate motion cooperation setting" mode)</br>
        /// <br>1 : Within the “Accurate motion cooperation setting” mode or “Motion Fine Cooperation Setting Util Mode” of “Multiple CPU High Speed Communication Settings Utility”. (Exclusive control with iQ CPU)</br>
        /// <br>2 : Within the “Accurate motion cooperation setting” mode or “Motion Fine Cooperation Setting Util Mode” of “Multiple CPU High Speed Communication Settings Utility”. (With iQ CPU coexisting)</br>
        /// </summary>
        uint PrivateMode { get; set; }

    }
}
