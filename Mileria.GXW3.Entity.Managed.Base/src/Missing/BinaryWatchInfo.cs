namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// One label registered to the binary watch, as the binary watch dialog (010) reads it from the
    /// project's BinaryWatch element.
    /// </summary>
    public struct BinaryWatchInfo
    {
        public string strDataName;
        public string strSetLabelName;
        public string strAllocationDevice;
        public string strDataType;
        public int iDeviceType;
        public int iDNaviType;
        public int lDeviceIncCnt;
        public int lStrSize;
        public bool bIsSafety;
        public ulong ullLabelElementId;
        public int lLabelRowId;
    }
}
