// Stand-in for the TSN network configuration engine's proxy (a C++/CLI assembly not in the first
// commit), written from its caller (269's safety communication TSN editor,
// SafetyCommunicationTSNItemController): the engine reads a composition's safety members (safety
// addresses, protocol version, vendor codes) back from the configuration editor's picture data.
// The engine is not rebuilt: the stand-in hands back the composition as the caller gives it (its
// safety members unchanged), and no remote I/O settings.
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.UnitConfig.Managed
{
    public class CCLinkIENexusUnitConfigProxy
    {
        /// <summary>
        /// The composition with its safety members as the picture data holds them; false when there
        /// is no picture data to read.
        /// </summary>
        public bool GetNetCompositionSafetyMembersFromMSFParameter(ST_CCIE_NEXUS_MSF_PARAM parameter, List<byte> pictureData,
            out ST_CCIE_NEXUS_MSF_PARAM result, out List<byte> remoteIOSettingList, ulong reserved)
        {
            result = new ST_CCIE_NEXUS_MSF_PARAM();
            result.sName = parameter.sName;
            result.stNexusCompositionList = new List<ST_PARAM_NETCCOMPOSITION>(parameter.stNexusCompositionList);
            remoteIOSettingList = new List<byte>();
            return pictureData != null && pictureData.Count > 0;
        }
    }
}
