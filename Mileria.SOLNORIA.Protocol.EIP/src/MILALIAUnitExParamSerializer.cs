/*
 * Saves unit extended-parameter data. Do asks the data object to capture its current state, and
 * Commit then writes it to FilePath after truncating any existing content. After a successful
 * write, Commit creates or opens the file at EditChgPath without writing to it, so that file
 * exists as a marker. A SYSTEM_ERROR from the write deletes the parameter file and waits until the
 * deletion is visible.
 */
using Mileria.SOLNORIA.Common;
using System.IO;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    class MILALIAUnitExParamSerializer
    {
        #region Constructor
        public MILALIAUnitExParamSerializer() { }
        #endregion
        #region Methods
        public uint Do(ref MILALIAUnitExParamData cUEPData)
        {
            return cUEPData.SaveEIPData();
        }

        public uint Commit(MILALIAUnitExParamData cUEPData)
        {
            uint uiRCode = SOLNORIAReturnCode.SUCCESS;
            try
            {
                using (var fs = new FileStream(cUEPData.FilePath, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    // OpenOrCreate keeps the old bytes, so without truncation a shorter write
                    // would leave stale data behind; e.g. 100 old bytes overwritten by 60 new ones
                    // would leave 40 at the end.
                    fs.SetLength(0);
                    uiRCode = cUEPData.WriteUEPFile(fs);
                }

                if ((uint)SOLNORIAReturnCode.SUCCESS == uiRCode)
                {
                    try
                    {
                        // The empty using block only creates or opens the file; its contents are
                        // not changed.
                        using (var fs2 = new FileStream(cUEPData.EditChgPath, FileMode.OpenOrCreate, FileAccess.Write))
                        {
                        }
                    }
                    catch
                    {
                        // The parameter file is already complete, so it is kept.
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
            }
            catch
            {
                uiRCode = SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // Only SYSTEM_ERROR from the parameter write removes the file; other failure codes
            // from the write leave the partial file in place.
            if ((uint)SOLNORIAReturnCode.SYSTEM_ERROR == uiRCode)
            {
                DeleteFile(cUEPData.FilePath);
            }

            return uiRCode;
        }

        private void DeleteFile(string szFilePath, ushort usWaitSec = 3)
        {
            // Failures while deleting or polling are swallowed, so Commit's return code stays as
            // it was.
            try
            {
                if (File.Exists(szFilePath))
                {
                    // Polls every 10 ms up to usWaitSec*100+1 times; with the default of 3 that is
                    // 301 checks, about three seconds, before it gives up silently.
                    int cnt = usWaitSec * 100;
                    File.Delete(szFilePath);

                    for (; cnt >= 0; cnt--)
                    {
                        System.Threading.Thread.Sleep(10);

                        if (File.Exists(szFilePath))
                        {
                            continue;
                        }

                        break;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
