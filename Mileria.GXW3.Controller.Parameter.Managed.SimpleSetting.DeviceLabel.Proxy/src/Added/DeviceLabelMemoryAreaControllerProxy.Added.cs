/*
 * Forwards a managed proxy's device and label memory area calculations to a native engine.
 * NativeDeviceLabelMemoryAreaService keeps the engine pointer only when
 * DeviceLabelMemoryAreaEngine.Open accepts it, and every proxy member first checks IsEmpty, giving
 * a neutral result when nothing is attached. Calls that carry data copy the managed objects into
 * native structs held on the stack, pass their addresses to the engine, then copy the changed
 * values back, so the structs live only for one call. The two area adjusters share one marshal,
 * call and copy-back sequence through the AdjustCall delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Parameter.Native.SimpleSetting.DeviceLabel;
using ManagedAdjustResult = Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.ST_AUTO_ADJUST_RESULT_DATA;
using NativeAdjustResult = Mileria.GXW3.Controller.Parameter.Native.SimpleSetting.DeviceLabel.ST_AUTO_ADJUST_RESULT_DATA;

// The parts of this mixed assembly the decompiler left out: the native service holder `NativeDeviceLabelMemoryAreaService`, the
// device list marshalling and the proxy's six IDeviceLabelMemoryAreaController members, which
// marshal their data into the native structs, call the engine and marshal the results back.

namespace Mileria.GXW3.ServiceBus.Managed
{
    /// <summary>The native device/label memory area service the proxy is attached to.</summary>
    internal sealed class NativeDeviceLabelMemoryAreaService : IDisposable
    {
        /// <summary>
        /// Zero means no engine is attached. Assign sets this pointer and Dispose clears it.
        /// </summary>
        private IntPtr m_impl;

        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get; } = new Mileria.GXW3.AppEnvironment.Managed.Version();
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get; } = new Mileria.GXW3.AppEnvironment.Managed.Version();
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get; } = new Mileria.GXW3.AppEnvironment.Managed.Version();

        /// <summary>
        /// A pointer that the engine's Open rejects is stored as zero, so IsEmpty becomes true even
        /// if a valid pointer was assigned before.
        /// </summary>
        public void Assign(IntPtr impl)
        {
            m_impl = DeviceLabelMemoryAreaEngine.Open(impl) ? impl : IntPtr.Zero;
        }

        public bool IsEmpty()
        {
            return m_impl == IntPtr.Zero;
        }

        /// <summary>
        /// Only forgets the pointer. Afterwards IsEmpty reports true, and a later Assign can attach
        /// again.
        /// </summary>
        public void Dispose()
        {
            m_impl = IntPtr.Zero;
        }
    }
}

namespace Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel
{
    public partial class DeviceLabelMemoryAreaControllerProxy
    {
        /// <summary>
        /// The holder starts with no pointer and stays that way until Assign is called on it.
        /// </summary>
        public DeviceLabelMemoryAreaControllerProxy()
        {
            _native = new Mileria.GXW3.ServiceBus.Managed.NativeDeviceLabelMemoryAreaService();
        }

        /// <summary>
        /// Flattens each device into its code, its point count and its latch ranges. ToList
        /// materialises both levels before StoreList, and the handle that StoreList returns is what
        /// the native vector carries. A null list, or a device with a null latch list, makes Select
        /// throw ArgumentNullException.
        /// </summary>
        private unsafe void LocalMarshallingDeviceDataListParam(IList<IDeviceData> managed, std.DeviceDataVector* native)
        {
            native->Handle = DeviceLabelMemoryAreaEngine.StoreList(managed.Select(d => new NativeDevice
            {
                DeviceCode = d.DeviceCode,
                Points = d.DevicePointItem.Value,
                Latches = d.LatchDetaiItemList.Select(l => new NativeLatchDevice
                {
                    BeginPoint = l.LatchBeginDevicePoint,
                    Points = l.LatchDevicePointItem.Value,
                    Latch = l.LatchAttribute
                }).ToList()
            }).ToList());
        }

        /// <summary>
        /// Copies the three computed sizes into the managed collection's items, then releases
        /// native-&gt;DeviceList, so that list cannot be used after this call.
        /// </summary>
        private unsafe void LocalMarshallingDeviceDataCollectionResultParam(ST_DEVICE_DATA_COLLECTION* native, ref IDeviceDataCollection managed)
        {
            managed.DeviceAreaSizeItem.Value = (UInt64)native->DeviceAreaSize;
            managed.TotalDevicePointSizeItem.Value = (UInt64)native->TotalDevicePointSize;
            managed.TotalLatchDevicePointSizeItem.Value = (UInt64)native->TotalLatchDevicePointSize;
            DeviceLabelMemoryAreaEngine.ReleaseList(native->DeviceList);
        }

        public virtual unsafe bool GetFreeLabelArea(ulong ullUsedLabelInfo, ulong ullUsedLatchLabelInfo, ILabelDataCollection LabelDataCollection, out double dbFreeLabelSize, out double dbFreeLatchLabelSize)
        {
            // Both outputs are zeroed first so they are defined when the proxy is empty and false
            // is returned.
            dbFreeLabelSize = 0.0;
            dbFreeLatchLabelSize = 0.0;
            if (IsEmpty())
            {
                return false;
            }
            // label lives on this stack frame; its address is valid only for the engine call
            // below.
            ST_LABEL_DATA_COLLECTION label;
            LocalMarshallingLabelDataCollectionParam(LabelDataCollection, &label);
            return DeviceLabelMemoryAreaEngine.GetFreeLabelArea(ullUsedLabelInfo, ullUsedLatchLabelInfo, &label, out dbFreeLabelSize, out dbFreeLatchLabelSize);
        }

        /// <summary>Adds, for each device of the list, the highest point the project's programs use.</summary>
        public virtual bool GenerateUsedDeviceList(IList<IDeviceData> DeviceDataList, IUsedDeviceInfoList UsedDeviceInfoList)
        {
            // Null arguments or an empty proxy give false and leave the list untouched. Each
            // device adds one entry, so duplicate device codes give duplicate entries, and entries
            // already in the list are kept.
            if (IsEmpty() || DeviceDataList == null || UsedDeviceInfoList == null)
            {
                return false;
            }
            foreach (IDeviceData device in DeviceDataList)
            {
                IUsedDeviceInfo info = UsedDeviceInfoList.CreateUsedDeviceInfo();
                info.DeviceCode = device.DeviceCode;
                info.UsedMaxDevicePoint = DeviceLabelMemoryAreaEngine.UsedMaxDevicePoint(device.DeviceCode);
                UsedDeviceInfoList.AddUsedDeviceInfo(info);
            }
            return true;
        }

        public virtual unsafe uint AutoLabelAreaAdjust(uint dwThreshold, ulong ullLowAreaUpperLimit, IProjectReferenceInfo ProjectReferenceInfo, IDeviceLabelMemoryAreaData DeviceLabelMemoryAreaData, [System.Runtime.InteropServices.Out] ManagedAdjustResult stAutoAdjustResultData)
        {
            // The engine adjusts data->Label.LabelAreaSize in place, measured against the
            // project's used label information.
            return Adjust(DeviceLabelMemoryAreaData, stAutoAdjustResultData, (data, result) =>
                DeviceLabelMemoryAreaEngine.AdjustArea(ref data->Label.LabelAreaSize, ProjectReferenceInfo.UsedLabelInfo, dwThreshold, ullLowAreaUpperLimit, result));
        }

        public virtual unsafe uint AutoLatchLabelAreaAdjust(uint dwThreshold, ulong ullLowAreaUpperLimit, ulong ullLatchUpperLimit, IProjectReferenceInfo ProjectReferenceInfo, IDeviceLabelMemoryAreaData DeviceLabelMemoryAreaData, [System.Runtime.InteropServices.Out] ManagedAdjustResult stAutoAdjustResultData)
        {
            // Latch labels are capped by the smaller of the two limits; for example, 4096 and 1024
            // give 1024.
            return Adjust(DeviceLabelMemoryAreaData, stAutoAdjustResultData, (data, result) =>
                DeviceLabelMemoryAreaEngine.AdjustArea(ref data->Label.LatchLabelAreaSize, ProjectReferenceInfo.UsedLatchLabelInfo, dwThreshold, Math.Min(ullLowAreaUpperLimit, ullLatchUpperLimit), result));
        }

        /// <summary>
        /// Receives the marshalled area data and the result buffer, so that each adjuster picks the
        /// field it changes; it returns the engine's code.
        /// </summary>
        private unsafe delegate uint AdjustCall(ST_DEVICE_LABEL_MEMORY_AREA_DATA* data, NativeAdjustResult* result);

        private unsafe uint Adjust(IDeviceLabelMemoryAreaData managed, ManagedAdjustResult result, AdjustCall call)
        {
            // When nothing is attached, ADJUST_NG is returned and neither the data nor the result
            // object is written.
            if (IsEmpty())
            {
                return DeviceLabelMemoryAreaEngine.ADJUST_NG;
            }
            ST_DEVICE_LABEL_MEMORY_AREA_DATA data;
            NativeAdjustResult nativeResult;
            // Order matters here. The data is marshalled in before the call, and both copy-backs
            // run after it whatever code it returns, so the caller always gets the engine's
            // adjusted sizes and its result.
            LocalMarshallingDeviceLabelMemoryAreaDataParam(managed, &data);
            uint error = call(&data, &nativeResult);
            LocalMarshallingDeviceLabelMemoryAreaDataResultParam(&data, ref managed);
            LocalMarshallingAutoAdjustResultDataParam(&nativeResult, result);
            return error;
        }

        public virtual bool GetFileDataLabelSize(int Kind, ulong ElementID, out ulong lLabelSize, out ulong lLatchLabelSize)
        {
            lLabelSize = 0ul;
            lLatchLabelSize = 0ul;
            // The outputs start at 0, and && skips the engine call entirely when nothing is
            // attached.
            return !IsEmpty() && DeviceLabelMemoryAreaEngine.GetFileDataLabelSize(Kind, ElementID, out lLabelSize, out lLatchLabelSize);
        }

        public virtual unsafe void CalcTotalDevicePointSize(IDeviceDataCollection DeviceDataCollection)
        {
            if (IsEmpty())
            {
                return;
            }
            // The totals come back through the same collection object: it is marshalled in, the
            // totals are computed, then they are copied out and the native device list is
            // released.
            ST_DEVICE_DATA_COLLECTION native;
            LocalMarshallingDeviceDataCollectionParam(DeviceDataCollection, &native);
            DeviceLabelMemoryAreaEngine.CalcTotalDevicePointSize(&native);
            LocalMarshallingDeviceDataCollectionResultParam(&native, ref DeviceDataCollection);
        }
    }
}
