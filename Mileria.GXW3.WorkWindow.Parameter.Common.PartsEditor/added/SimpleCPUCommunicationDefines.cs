// Missing from this assembly's files: the codes and kinds the simple CPU communication editor's
// item info, attribute and data complement use (written from their callers). Their check results
// share one number space: 0 is no error, InputErrCode's members come first, then these.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>The CPU kinds the item info's range checks tell apart, in the order of the item
    /// controller's CPU type numbers (0 built-in port, 1 Ethernet unit, 2 the other built-in port).</summary>
    internal enum SimpleCPUCheckEnum : uint
    {
        ALL = 0,
        QCPU = 1,
        QnCPU = 2,
    }

    /// <summary>A cell check's result (SimpleCPUCommunicationItemInfo.TryParse).</summary>
    internal enum SimpleCPUCommunicationCheckEnum : uint
    {
        NoError = 0,
        InputError = 22,
        NotSettingHostIPAddress = 23,
        OutSideDevice = 24,
        NotUsableWordDeviceCodeInput = 25,
        NotUsableBitDeviceCodeInput = 26,
    }

    /// <summary>The data complement's range errors: a start past its end, a source range past the
    /// destination's end.</summary>
    internal enum ErrNo : uint
    {
        CONV_DEVICE_START_IS_END = 20,
        CONV_TRANS_SRC_DEV_END_OVER = 21,
    }

    /// <summary>The communication target's texts.</summary>
    internal static class SimpleCpuValue
    {
        /// <summary>A target's name and address: the format the item info shows the host's name
        /// and address with.</summary>
        public const GXW3StringID SID_TARGET_CONNECT_FORMAT = (GXW3StringID)83046;
        public const GXW3StringID SID_TARGET_NOT_CONNECT = GXW3StringID.SID_SIMPLECPU_TARGET_NOT_CONNECT;
    }

    internal partial class SimpleCPUCommunicationItemInfo
    {
        /// <summary>The settings grid's columns (SimpleCPUColType's numbers), EnumNum their count.</summary>
        internal enum Col
        {
            IndexNo = SimpleCPUColType.SettingNo,
            CommunicationPattern = SimpleCPUColType.ConnectPattern,
            SettingType = SimpleCPUColType.CommSettingType,
            Interval = SimpleCPUColType.CommSettingValue,
            CommunicationTarget = SimpleCPUColType.CommTargetSrcTrans,
            CommunicationDirection = SimpleCPUColType.CommTargetSeparator,
            CommunicationHostnameIPAddress = SimpleCPUColType.CommTargetDstTrans,
            CPUNo = SimpleCPUColType.PLCNo,
            DeviceTransferPoint = SimpleCPUColType.BitDevicePoint,
            CommunicationSourceBitDeviceDevice = SimpleCPUColType.BitDeviceSrcTransType,
            CommunicationSourceBitDeviceRange = SimpleCPUColType.BitDeviceSrcTransTopNo,
            CommunicationSourceBitDeviceEnd = SimpleCPUColType.BitDeviceSrcTransLastNo,
            BitDeviceDirection = SimpleCPUColType.BitDeviceSeparator,
            CommunicationDestinationBitDeviceDevice = SimpleCPUColType.BitDeviceDstTransType,
            CommunicationDestinationBitDeviceRange = SimpleCPUColType.BitDeviceDstTransTopNo,
            CommunicationDestinationBitDeviceEnd = SimpleCPUColType.BitDeviceDstTransLastNo,
            DeviceTransferRatio = SimpleCPUColType.WordDevicePoint,
            CommunicationSourceWordDeviceDevice = SimpleCPUColType.WordDeviceSrcTransType,
            CommunicationSourceWordDeviceRange = SimpleCPUColType.WordDeviceSrcTransTopNo,
            CommunicationSourceWordDeviceEnd = SimpleCPUColType.WordDeviceSrcTransLastNo,
            WordDeviceDirection = SimpleCPUColType.WordDeviceSeparator,
            CommunicationDestinationWordDeviceDevice = SimpleCPUColType.WordDeviceDstTransType,
            CommunicationDestinationWordDeviceRange = SimpleCPUColType.WordDeviceDstTransTopNo,
            CommunicationDestinationWordDeviceEnd = SimpleCPUColType.WordDeviceDstTransLastNo,
            CommunicationTimeout = SimpleCPUColType.CommTimeOutTime,
            Retry = SimpleCPUColType.CommRetryCount,
            ErrorListen = SimpleCPUColType.ErrorListenTime,
            Comment = SimpleCPUColType.Comment,
            EnumNum = SimpleCPUColType.Max,
        }
    }
}
