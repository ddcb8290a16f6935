/*
 * Converts parameter data between native structures reached through pointers and the managed
 * classes, with one helper per structure. Each helper takes a direction flag. True copies from the
 * native structure into the managed object. False writes the managed values back through the
 * pointer, casting between signed and unsigned fields where the two sides differ.
 */
using Mileria.GXW3.Utility.Native;
using System.Runtime.InteropServices;
using Mileria.GXW3.Utility.Native.Parameter;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <summary>
    /// パラメータアクセスクラスにおいて、ネイティブアクセス用データ→マネージドアクセス用データに型変換を行うための変換クラスです。
    /// </summary>
    public partial class ParameterMarshaller : IParameterMarshaller
    {
        #region コンストラクタ
        public ParameterMarshaller()
            : base()
        {

        }
        #endregion




        /// <summary>
        /// 複合I/O配置ユニット情報構造体変換
        /// </summary>
        /// <param name="bDirect"></param>
        /// <param name="stNativeData"></param>
        /// <param name="stManagedData"></param>
        private unsafe void ConvertNetCompositionSliceIOExUnitStruct(
            [MarshalAs(UnmanagedType.U1)]bool bDirect,
            Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT* stNativeData, 
            ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT stManagedData)
        {
            // Neither the pointer nor the managed object is checked for null. The false branch
            // changes the native memory in place, so the pointer must refer to a writable
            // structure of the native type.
            if (true == bDirect)
            {
                stManagedData.wBaseUnitStNo = (uint)stNativeData->wBaseUnitStNo;
                stManagedData.wExUnitMountNo = (uint)stNativeData->wExUnitMountNo;
                stManagedData.dwUnitCode = (uint)stNativeData->dwUnitCode;
            }
            else
            {
                stNativeData->wBaseUnitStNo = (int)stManagedData.wBaseUnitStNo;
                stNativeData->wExUnitMountNo = (int)stManagedData.wExUnitMountNo;
                stNativeData->dwUnitCode = (int)stManagedData.dwUnitCode;
            }
        }

        /// <summary>
        /// Copies one auto refresh device entry field by field, including the nested device code
        /// and number fields. The point count and the two code bytes are assigned without casts;
        /// the device numbers and the connection number are cast between signed and unsigned. It
        /// relies on stDeviceData being set, which both DEVDATA constructors do.
        /// </summary>
        private unsafe void Transfer_AutoRefSetDevData(
            [MarshalAs(UnmanagedType.U1)]bool bDirect,
            Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_AUTOREFRESH_SETTING_DEVDATA* stNativeData, 
            ST_PARAM_AUTOREFRESH_SETTING_DEVDATA stManagedData)
        {
            if (true == bDirect)
            {
                stManagedData.wAccessPoints = stNativeData->wAccessPoints;
                stManagedData.stDeviceData.ucDevCode = stNativeData->stDeviceData.ucDevCode;
                stManagedData.stDeviceData.ucExtCode = stNativeData->stDeviceData.ucExtCode;
                stManagedData.stDeviceData.dwDevNo = (uint)stNativeData->stDeviceData.dwDevNo;
                stManagedData.stDeviceData.dwExtNo = (uint)stNativeData->stDeviceData.dwExtNo;
                stManagedData.dwConnectionNo = (uint)stNativeData->dwConnectionNo;
            }
            else
            {
                stNativeData->wAccessPoints = stManagedData.wAccessPoints;
                stNativeData->stDeviceData.ucDevCode = stManagedData.stDeviceData.ucDevCode;
                stNativeData->stDeviceData.ucExtCode = stManagedData.stDeviceData.ucExtCode;
                stNativeData->stDeviceData.dwDevNo = (int)stManagedData.stDeviceData.dwDevNo;
                stNativeData->stDeviceData.dwExtNo = (int)stManagedData.stDeviceData.dwExtNo;
                stNativeData->dwConnectionNo = (int)stManagedData.dwConnectionNo;
            }
        }
    }
}
