/*
 * Implements a managed proxy for a device-label memory-area controller by forwarding to a wrapped
 * native service and copying nested parameter structures between managed objects and native memory
 * at fixed slot offsets. The version properties and IsEmpty all read from the single _native
 * wrapper, whose target pointer is set through SetNativeService. Each Param helper writes managed
 * values into a native struct, and each ResultParam helper reads them back into the same managed
 * objects. Disposal releases the wrapper.
 */
using System;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
using Mileria.GXW3.Controller.Parameter.Native.SimpleSetting.DeviceLabel;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel
{
    public partial class DeviceLabelMemoryAreaControllerProxy : IDeviceLabelMemoryAreaController, IServiceProxy, IDisposable
    {
        /// <summary>
        /// Shared by every delegating member and released in Dispose(bool).
        /// </summary>
        private readonly NativeDeviceLabelMemoryAreaService _native;

        public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion => _native.InstanceVersion;
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion => _native.MinAppVersion;
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion => _native.MaxAppVersion;
        /// <summary>
        /// Replaces the native implementation the wrapper points at, so later reads go to the newly
        /// assigned service.
        /// </summary>
        public virtual void SetNativeService(IntPtr impl) => _native.Assign(impl);
        public virtual bool IsEmpty() => _native.IsEmpty();

        /// <summary>
        /// Writes two 64-bit slots: slot 0 at byte 0 and slot 1 at byte 8. The Int64 cast keeps the
        /// bit pattern in the default unchecked context.
        /// </summary>
        private unsafe void LocalMarshallingLabelDataCollectionParam(ILabelDataCollection managed, ST_LABEL_DATA_COLLECTION* native)
        {
            *(((Int64*)(native)) + 0) = (Int64)managed.LabelAreaSizeItem.Value;
            *(((Int64*)(native)) + 1) = (Int64)managed.LatchLabelAreaSizeItem.Value;
        }

        /// <summary>
        /// Mirrors the Param layout and writes the read values into the passed object, so the
        /// caller's collection is updated in place.
        /// </summary>
        private unsafe void LocalMarshallingLabelDataCollectionResultParam(ST_LABEL_DATA_COLLECTION* native, ref ILabelDataCollection managed)
        {
            managed.LabelAreaSizeItem.Value = (UInt64)(*(((Int64*)(native)) + 0));
            managed.LatchLabelAreaSizeItem.Value = (UInt64)(*(((Int64*)(native)) + 1));
        }

        /// <summary>
        /// Writes three 64-bit slots at bytes 0, 8 and 16, then fills the device vector that starts
        /// at byte 24.
        /// </summary>
        private unsafe void LocalMarshallingDeviceDataCollectionParam(IDeviceDataCollection managed, ST_DEVICE_DATA_COLLECTION* native)
        {
            *(((Int64*)(native)) + 0) = (Int64)managed.DeviceAreaSizeItem.Value;
            *(((Int64*)(native)) + 1) = (Int64)managed.TotalDevicePointSizeItem.Value;
            *(((Int64*)(native)) + 2) = (Int64)managed.TotalLatchDevicePointSizeItem.Value;
            // Adding 3 to an Int64 pointer advances 24 bytes, which lands just past the three size
            // fields.
            LocalMarshallingDeviceDataListParam(managed.DeviceDetailItemList, (std.DeviceDataVector*)(((Int64*)(native)) + 3));
        }

        /// <summary>
        /// Offsets here count 4-byte slots. The two area types sit at bytes 0 and 4, the label
        /// collection at byte 8, the high device collection at byte 24 and the low one at byte 60.
        /// </summary>
        private unsafe void LocalMarshallingDeviceLabelMemoryAreaDataParam(IDeviceLabelMemoryAreaData managed, ST_DEVICE_LABEL_MEMORY_AREA_DATA* native)
        {
            *(((Int32*)(native)) + 0) = (Int32)managed.LatchLabelAreaTypeItem.Value;
            *(((Int32*)(native)) + 1) = (Int32)managed.LabelUseDeviceAreaTypeItem.Value;
            // Slot 2 is byte 8. The label collection's two Int64 fields end at byte 24, where slot
            // 6 begins.
            LocalMarshallingLabelDataCollectionParam(managed.LabelDataItemCollection, (ST_LABEL_DATA_COLLECTION*)(((Int32*)(native)) + 2));
            LocalMarshallingDeviceDataCollectionParam(managed.HighDeviceDataItemCollection, (ST_DEVICE_DATA_COLLECTION*)(((Int32*)(native)) + 6));
            LocalMarshallingDeviceDataCollectionParam(managed.LowDeviceDataItemCollection, (ST_DEVICE_DATA_COLLECTION*)(((Int32*)(native)) + 15));
        }

        /// <summary>
        /// Reads back the same offsets used by the Param version, so the two layouts must stay in
        /// step.
        /// </summary>
        private unsafe void LocalMarshallingDeviceLabelMemoryAreaDataResultParam(ST_DEVICE_LABEL_MEMORY_AREA_DATA* native, ref IDeviceLabelMemoryAreaData managed)
        {
            managed.LatchLabelAreaTypeItem.Value = (UInt32)(*(((Int32*)(native)) + 0));
            managed.LabelUseDeviceAreaTypeItem.Value = (UInt32)(*(((Int32*)(native)) + 1));
            IDeviceDataCollection _deviceDataCollection;
            // The ref parameters need local variables, so each nested collection is copied into
            // one before being filled in place.
            ILabelDataCollection _labelDataCollection = managed.LabelDataItemCollection;
            LocalMarshallingLabelDataCollectionResultParam((ST_LABEL_DATA_COLLECTION*)(((Int32*)(native)) + 2), ref _labelDataCollection);
            _deviceDataCollection = managed.HighDeviceDataItemCollection;
            LocalMarshallingDeviceDataCollectionResultParam((ST_DEVICE_DATA_COLLECTION*)(((Int32*)(native)) + 6), ref _deviceDataCollection);
            _deviceDataCollection = managed.LowDeviceDataItemCollection;
            LocalMarshallingDeviceDataCollectionResultParam((ST_DEVICE_DATA_COLLECTION*)(((Int32*)(native)) + 15), ref _deviceDataCollection);
        }

        /// <summary>
        /// A byte is read as true for any nonzero value. Byte 0 sets bIncreaseType and byte 1 sets
        /// bExceedThreshould.
        /// </summary>
        private unsafe void LocalMarshallingAutoAdjustResultDataParam(Mileria.GXW3.Controller.Parameter.Native.SimpleSetting.DeviceLabel.ST_AUTO_ADJUST_RESULT_DATA* native, [System.Runtime.InteropServices.Out] ST_AUTO_ADJUST_RESULT_DATA managed)
        {
            managed.bIncreaseType = *(((byte*)(native)) + 0) != 0;
            managed.bExceedThreshould = *(((byte*)(native)) + 1) != 0;
        }

        public void ape() { }

        /// <summary>
        /// The wrapper is disposed only when A_0 is true. When it is false, nothing is released.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                ((IDisposable)_native).Dispose();
            }
        }

        /// <summary>
        /// SuppressFinalize runs after cleanup so the finalizer does not run again for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
