using System;
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel
{
    /// <summary>
    /// DeviceLabelMemoryAreaController interface definition file
    /// </summary>
    /// <remarks>
    /// Client code view.<br/>
    /// It is not necessary to refer to this file.<br/>
    /// </remarks>
    /// <seealso cref="Mileria.GXW3.ServiceBus.Managed.IService"/>
    public interface IDeviceLabelMemoryAreaController : IService
    {
        /// <summary>Calculate the remaining size</summary>
        /// <param name="ullUsedLabelInfo">The used label size</param>
        /// <param name="ullUsedLatchLabelInfo">The used latch label size</param>
        /// <param name="LabelDataCollection">The label data collection</param>
        /// <param name="dbFreeLabelSize">The remaining label size</param>
        /// <param name="dbFreeLatchLabelSize">The remaining latch label size</param>
        /// <returns><list type="table">
        /// <listheader><term>Value</term><description>Description</description></listheader>
        /// <item><term>true</term><description>%Setting succeeded</description></item>
        /// <item><term>false</term><description>%Setting failed</description></item>
        /// </list></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetFreeLabelArea(
            ulong ullUsedLabelInfo,
            ulong ullUsedLatchLabelInfo,
            ILabelDataCollection LabelDataCollection,
            out double dbFreeLabelSize,
            out double dbFreeLatchLabelSize
            );

        /// <summary>Generate the used device list</summary>
        /// <param name="DeviceDataList">The device data list</param>
        /// <param name="UsedDeviceInfoList">The used device list</param>
        /// <returns><list type="table">
        /// <listheader><term>Value</term><description>Description</description></listheader>
        /// <item><term>true</term><description>%Setting succeeded</description></item>
        /// <item><term>false</term><description>%Setting failed</description></item>
        /// </list></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GenerateUsedDeviceList(
            IList<IDeviceData> DeviceDataList,
            IUsedDeviceInfoList UsedDeviceInfoList
            );

        /// <summary>The label area auto adjust</summary>
        /// <param name="dwThreshold">The threshold</param>
        /// <param name="ullLowAreaUpperLimit">The low area upper limit</param>
        /// <param name="ProjectReferenceInfo">The project reference information</param>
        /// <param name="DeviceLabelMemoryAreaData">The device label memory area data</param>
        /// <param name="stAutoAdjustResultData">The auto adjust result data</param>
        /// <returns><list type="table">
        /// <listheader><term>Value</term><description>Description</description></listheader>
        /// <item><term>ADJUST_NG</term><description>Adjust invalid</description></item>
        /// <item><term>ADJUST_OK</term><description>Adjust success</description></item>
        /// </list></returns>
        UInt32 AutoLabelAreaAdjust(
            UInt32 dwThreshold,
            UInt64 ullLowAreaUpperLimit,
            IProjectReferenceInfo ProjectReferenceInfo,
            IDeviceLabelMemoryAreaData DeviceLabelMemoryAreaData,
            [Out] ST_AUTO_ADJUST_RESULT_DATA stAutoAdjustResultData
            );

        /// <summary>The latch label area auto adjust</summary>
        /// <param name="dwThreshold">The threshold</param>
        /// <param name="ullLowAreaUpperLimit">The low area upper limit</param>
        /// <param name="ullLatchUpperLimit">The latch upper limit</param>
        /// <param name="ProjectReferenceInfo">The project reference information</param>
        /// <param name="DeviceLabelMemoryAreaData">The device label memory area data</param>
        /// <param name="stAutoAdjustResultData">The auto adjust result data</param>
        /// <returns><list type="table">
        /// <listheader><term>Value</term><description>Description</description></listheader>
        /// <item><term>ADJUST_NG</term><description>Adjust invalid</description></item>
        /// <item><term>ADJUST_OK</term><description>Adjust success</description></item>
        /// </list></returns>
        UInt32 AutoLatchLabelAreaAdjust(
            UInt32 dwThreshold,
            UInt64 ullLowAreaUpperLimit,
            UInt64 ullLatchUpperLimit,
            IProjectReferenceInfo ProjectReferenceInfo,
            IDeviceLabelMemoryAreaData DeviceLabelMemoryAreaData,
            [Out] ST_AUTO_ADJUST_RESULT_DATA stAutoAdjustResultData
            );

        /// <summary>Get the file data label size</summary>
        /// <param name="Kind">The file kind</param>
        /// <param name="ElementID">The file element identifier</param>
        /// <param name="lLabelSize">The label size</param>
        /// <param name="lLatchLabelSize">The label latch size</param>
        /// <returns><list type="table">
        /// <listheader><term>Value</term><description>Description</description></listheader>
        /// <item><term>true</term><description>%Setting succeeded</description></item>
        /// <item><term>false</term><description>%Setting failed</description></item>
        /// </list></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetFileDataLabelSize(
            Int32 Kind,
            UInt64 ElementID,
            out UInt64 lLabelSize,
            out UInt64 lLatchLabelSize
            );

        /// <summary>The total device label size</summary>
        /// <param name="DeviceDataCollection">The devicedata collection</param>
        void CalcTotalDevicePointSize(IDeviceDataCollection DeviceDataCollection);
    }
}
