// Written from its caller (269's IE nexus network composition editor, NetCCLinkIENexusControl): a
// stand-in for the outside configuration editor the proxy opens (DoModal), its check of the
// configuration data's version and its answer of the safety communication's interval and cyclic
// time. The stand-in edits the connected devices' list (CompositionListEditor); OK (6) hands back a
// copy with the edits, Cancel (2) leaves the parameter as it was. The configuration data bytes are
// carried through unchanged, so every version is supported. For 269's safety communication TSN
// editor (SafetyCommunicationTSNItemController) it also stands in for the TSN configuration engine,
// which reads a composition's safety members back from the picture data: it hands back the
// composition as given (its safety members unchanged) and no remote I/O settings.
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.UnitConfig.Managed
{
    public class CCLinkIENexusUnitConfigProxy
    {
        private const int IDOK = 6;
        private const int IDCANCEL = 2;

        public int DoModal(ST_CCIE_NEXUS_MSF_PARAM inParam, List<byte> inConfigData, out ST_CCIE_NEXUS_MSF_PARAM outParam, out List<byte> outConfigData, ulong elementId)
        {
            outParam = inParam;
            outConfigData = inConfigData;
            List<ST_PARAM_NETCCOMPOSITION> list = CompositionListEditor.Edit(inParam.sName, inParam.stNexusCompositionList);
            if (list == null)
            {
                return IDCANCEL;
            }
            outParam = CompositionListEditor.Copy(inParam);
            outParam.stNexusCompositionList = list;
            outConfigData = new List<byte>(inConfigData);
            return IDOK;
        }

        /// <summary>Every size and version of the configuration data is supported (0): the stand-in keeps the bytes as they are.</summary>
        public void CheckVersionForConfigData(uint dwConfigDataSize, uint dwConfigDataVersion, ref uint dwResult)
        {
            dwResult = 0;
        }

        /// <summary>The safety communication's interval and cyclic time as the parameter sets them (its interval setting and cyclic time).</summary>
        public bool GetCCIETSNLinkIntervalAndCyclicTime(ST_CCIE_NEXUS_MSF_PARAM param, List<byte> configData, ref uint interval, ref uint cyclicTime)
        {
            interval = param.dwIntervalValue;
            cyclicTime = param.dwCyclicTime;
            return true;
        }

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
