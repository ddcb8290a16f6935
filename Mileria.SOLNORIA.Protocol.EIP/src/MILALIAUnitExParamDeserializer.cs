/*
 * Loads unit extended-parameter data from the file at the data object's FilePath and hands the
 * later steps to that same object. Do reads the file and, when opening or reading raises an
 * IOException, falls back to NewMasterStation instead of failing. Commit and GetRefreshConfigData
 * pass straight through to the data object.
 */
using Mileria.SOLNORIA.Common;
using System.Collections.Generic;
using System.IO;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    class MILALIAUnitExParamDeserializer
    {
        #region Constructor
        public MILALIAUnitExParamDeserializer() { }
        #endregion

        #region Methods
        public uint Do(ref MILALIAUnitExParamData cUEPData)
        {
            uint uiRCode = SOLNORIAReturnCode.SUCCESS;
            try
            {
                using (var fs = new FileStream(cUEPData.FilePath, FileMode.Open, FileAccess.Read))
                {
                    uiRCode = cUEPData.ReadUEPFile(fs);
                }
            }
            catch(System.IO.IOException)
            {
                // Any I/O failure, including a missing file, is treated as a fresh station rather
                // than an error, and NewMasterStation's code becomes the result.
                uiRCode = cUEPData.NewMasterStation();
            }
            catch
            {
                // Exceptions outside IOException, such as denied access, give SYSTEM_ERROR.
                uiRCode = SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return uiRCode;
        }
        public uint Commit(MILALIAUnitExParamData cUEPData)
        {
            return cUEPData.RestoreEIPData();
        }
        public uint GetRefreshConfigData(MILALIAUnitExParamData cUEPData, out List<MILALIAAutoRefreshConnectionData> cAutoRefreshConnectionDataO2TList,
            out List<MILALIAAutoRefreshConnectionData> cAutoRefreshConnectionDataT2OList)
        {

            return cUEPData.GetAutoRefreshConnectionDataList(out cAutoRefreshConnectionDataO2TList, out cAutoRefreshConnectionDataT2OList);
        }
        #endregion
    }
}
