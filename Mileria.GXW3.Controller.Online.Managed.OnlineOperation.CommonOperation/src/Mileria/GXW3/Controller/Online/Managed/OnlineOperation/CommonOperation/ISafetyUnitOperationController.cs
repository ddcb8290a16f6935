/*
 * Declares a COM-visible service for a unit addressed by network number, station number and head
 * I/O, covering status and LED reads, CRC-based validation, invalidation and LED start and stop.
 * Nearly every method returns a uint code and passes results back through ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    [ComVisible(true), Guid("ADB1317C-BD02-43ac-B43F-3FA5596F87E8")]
    public interface ISafetyUnitOperationController : IService
    {
        /// <summary>
        /// The bool return crosses COM as a single byte because of the U1 marshaling, so native
        /// callers must read one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetErrorMessage(uint dwErrorCode, ref string szErrorMessage);
        uint WhoAreYou(ref string szCpuStr, int iRmtPassFlag,ref uint uiExtCpuCode);
        uint ReadUnitStatus(uint dwNetworkNo, uint dwStationNo, uint dwHeadIO, ref uint dwStatus);
        uint ReadLEDStatus(uint dwNetworkNo, uint dwStationNo, uint dwHeadIO, ref uint dwStatus);
        /// <summary>
        /// The dwCRC value goes in alongside the same three address values that the other unit
        /// calls take.
        /// </summary>
        uint Validation(uint dwNetworkNo, uint dwStationNo, uint dwHeadIO, uint dwCRC);
        uint Invalidation(uint dwNetworkNo, uint dwStationNo, uint dwHeadIO);
        uint LEDStart(uint dwNetworkNo, uint dwStationNo, uint dwHeadIO);
        uint LEDStop(uint dwNetworkNo, uint dwStationNo, uint dwHeadIO);
        uint GetDuplexCpuInfo(ref uint IplMode, ref uint IplSystem, ref uint IplAffiliate);
        uint GetSafetyMode(ref int iMode);
        uint GetCpuSupportStatusForREX(ref List<ushort> usWorkDeviceBuff);
    }
}
