// Written for the simple-CPU serial communication dialog (302): the grid column positions
// (SimpleCPUColType's numbers) and the value constants DataItemInfo names.
namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    partial class DataItemInfo
    {
        private const int iPOS_SETTING_NO = SimpleCPUColType.SettingNo;
        private const int iPOS_CONNECT_PATTERN = SimpleCPUColType.ConnectPattern;
        private const int iPOS_COMM_SETTING_TYPE = SimpleCPUColType.CommSettingType;
        private const int iPOS_COMM_SETTING_VALUE = SimpleCPUColType.CommSettingValue;
        private const int iPOS_SETTING_TARGET = SimpleCPUColType.CommTargetSrcTrans;
        private const int iPOS_TARGET_UNITKIND = SimpleCPUColType.CommTargetDstTrans;
        private const int iPOS_PLC_NO = SimpleCPUColType.PLCNo;
        private const int iPOS_BIT_INTERVALPOINT = SimpleCPUColType.BitDevicePoint;
        private const int iPOS_BIT_SRC_DEV_CODE = SimpleCPUColType.BitDeviceSrcTransType;
        private const int iPOS_BIT_SRC_DEV_HEAD_NO = SimpleCPUColType.BitDeviceSrcTransTopNo;
        private const int iPOS_BIT_SRC_DEV_LAST_NO = SimpleCPUColType.BitDeviceSrcTransLastNo;
        private const int iPOS_BIT_DST_DEV_CODE = SimpleCPUColType.BitDeviceDstTransType;
        private const int iPOS_BIT_DST_DEV_HEAD_NO = SimpleCPUColType.BitDeviceDstTransTopNo;
        private const int iPOS_BIT_DST_DEV_LAST_NO = SimpleCPUColType.BitDeviceDstTransLastNo;
        private const int iPOS_WORD_INTERVALPOINT = SimpleCPUColType.WordDevicePoint;
        private const int iPOS_WORD_SRC_DEV_CODE = SimpleCPUColType.WordDeviceSrcTransType;
        private const int iPOS_WORD_SRC_DEV_HEAD_NO = SimpleCPUColType.WordDeviceSrcTransTopNo;
        private const int iPOS_WORD_SRC_DEV_LAST_NO = SimpleCPUColType.WordDeviceSrcTransLastNo;
        private const int iPOS_WORD_DST_DEV_CODE = SimpleCPUColType.WordDeviceDstTransType;
        private const int iPOS_WORD_DST_DEV_HEAD_NO = SimpleCPUColType.WordDeviceDstTransTopNo;
        private const int iPOS_WORD_DST_DEV_LAST_NO = SimpleCPUColType.WordDeviceDstTransLastNo;
        private const int iPOS_COMM_TIMEOUTTIME = SimpleCPUColType.CommTimeOutTime;
        private const int iPOS_COMM_RETRYCOUNT = SimpleCPUColType.CommRetryCount;
        private const int iPOS_ERROR_LISTENTIME = SimpleCPUColType.ErrorListenTime;
        private const int iPOS_COMMENT = SimpleCPUColType.Comment;
        private const int COLMAX = SimpleCPUColType.Max;

        /// <summary>Rows start with the last-number assignment, as the controller's default (1).</summary>
        private const ushort METHOD_CONSECUTIVE = DeviceAssignMethod.AssignMethodLast;
        /// <summary>Points given: the source last number is calculated.</summary>
        private const ushort ASSIGN_VALUE_C = DeviceAssignMethod.AssignMethodPoint;
        /// <summary>Last number given.</summary>
        private const ushort ASSIGN_VALUE_O = DeviceAssignMethod.AssignMethodLast;

        private const uint CH_NONE = 0;
        private const uint CH1 = SimpleCPUExt.PORT1;
        private const uint CH2 = SimpleCPUExt.PORT2;

        private const uint DEFAULT_COMM_SETTING_VALUE = SimpleCPUDefaultValue.TimeIntervalValue;
        private const uint DEFAULT_COMMTIMEOUTTIME = SimpleCPUDefaultValue.TimeOutValue;
        private const uint DEFAULT_COMM_RETRYCOUNT = SimpleCPUDefaultValue.RetryTimesValue;
        private const uint DEFAULT_ERROR_LISTENTIME = SimpleCPUDefaultValue.ErrorListenValue;

        private const ushort DEV_RADIX_DECIMAL = Radix.Radix_10;
        private const ushort DEV_RADIX_OCTAL = Radix.Radix_8;

        /// <summary>Device numbers and points: parsed in the device's radix.</summary>
        private const ushort INPUT_TYPE_NUMBER = SimpleCPUInputType.Device;
        /// <summary>Free decimal values (interval, timeout, retries, listen time).</summary>
        private const ushort INPUT_TYPE_CHOOSE = SimpleCPUInputType.Number;
        /// <summary>The comment: free text, no list to match.</summary>
        private const ushort INPUT_TYPE_LIST_COMPLEMENT = SimpleCPUInputType.Comment;

        /// <summary>The timing that sends on request: it has no interval and no listen time.</summary>
        private const ushort SETTING_CYCLIC_EXECUTE = CPUDataTiming.CommRequest;
    }
}
