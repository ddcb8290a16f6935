namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public partial class PVDCommunicationController
    {
        /// <summary>
        /// Resolves the devices of the target labels: the label paths of every instance go to the
        /// controller's dynamic label information and what comes back updates the base devices.
        /// </summary>
        private ReturnCode _readRandomLabelInformation()
        {
            string[] lstFullPath;
            m_cCommDeviceMng.PrepareNameResolution(out lstFullPath);

            LastErrorCode = m_CommClient.ReadDynamicLabelInformation(lstFullPath, new string[lstFullPath.Length]);
            if (LastErrorCode != 0)
            {
                return ReturnCode.CommGenericError;
            }

            ulong ullLabelCheckData = 0;
            int lCount = 0;
            System.ValueType[] stDynamicLabelInfo = null;
            LastErrorCode = m_CommClient.GetDynamicLabelInformation(ref ullLabelCheckData, ref lCount, ref stDynamicLabelInfo);
            if (LastErrorCode != 0 || stDynamicLabelInfo == null || lCount != lstFullPath.Length)
            {
                return ReturnCode.CommGenericError;
            }

            m_cCommDeviceMng.UpdateBaseDeviceInfo(stDynamicLabelInfo);
            return ReturnCode.Succeed;
        }
    }
}
