namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public partial class PVDCommunicationController
    {
        /// <summary>
        /// Reads a whole file of the controller (drive lDriveName, file type wFileType) over the
        /// open connection into abyData; CommGenericError when the controller refuses a step
        /// (LastErrorCode then holds its error code).
        /// </summary>
        protected ReturnCode ReadFileData(int lDriveName, ushort wFileType, string szFileName, out byte[] abyData)
        {
            abyData = null;
            LastErrorCode = m_CommClient.SetDrive(lDriveName);
            if (LastErrorCode == 0)
            {
                LastErrorCode = m_CommClient.ReadFile(szFileName, wFileType);
            }
            int lSize = 0;
            if (LastErrorCode == 0)
            {
                LastErrorCode = m_CommClient.GetSizeFile(ref lSize);
            }
            if (LastErrorCode != 0)
            {
                return ReturnCode.CommGenericError;
            }

            int lOffset = 0;
            byte[] abyRead = new byte[lSize];
            LastErrorCode = m_CommClient.GetDataFile(ref lOffset, ref lSize, ref abyRead);
            if (LastErrorCode != 0)
            {
                return ReturnCode.CommGenericError;
            }
            abyData = abyRead;
            return ReturnCode.Succeed;
        }
    }
}
