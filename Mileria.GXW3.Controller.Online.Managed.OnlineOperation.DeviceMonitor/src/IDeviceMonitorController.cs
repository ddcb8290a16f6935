/*
 * Declares a device monitoring service contract in which every member takes an int window number
 * first, so each call is scoped by that number. Start and stop members exist for both sequential
 * and random monitoring, beside setup, teardown and program monitor block handling.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.DeviceMonitor
{
  using System.Collections.Generic;
  using System.Runtime.InteropServices;
  using Mileria.GXW3.ServiceBus.Managed;

  public interface IDeviceMonitorController : IService
  {
    int Initialize(
      int iWinNo,
      ulong id);

    void Terminate(
      int iWinNo);

    /// <summary>
    /// U1 marshalling passes the bool as one byte instead of a four-byte BOOL.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool StartMonitor(
      int iWinNo,
      string szDevice,
      int lMonitorSize,
      [MarshalAs(UnmanagedType.U1)] bool bTCType);

    void StopMonitor(
      int iWinNo);

    /// <summary>
    /// Data comes back by filling the caller's three lists, not through the return value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ReadDevice(
      int iWinNo,
      List<uint> listReadData,
      List<uint> listReadDataTCC,
      List<uint> listReadDataTCN);

    int CreateDataNavigator(
      int iWinNo,
      int lGroupID,
      int lCnctID);

    [return: MarshalAs(UnmanagedType.U1)]
    bool StartMonitorRandom(
      int iWinNo);

    void StopMonitorRandom(
      int iWinNo);

    /// <summary>
    /// Results arrive through the caller's four dictionaries, split by bit, word, double word and
    /// quad word.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ReadDeviceRandom(
      int iWinNo,
      Dictionary<string, uint> mapBitDevice,
      Dictionary<string, uint> mapWordDevice,
      Dictionary<string, uint> mapDWordDevice,
      Dictionary<string, uint> mapQWordDevice);

    /// <summary>
    /// The iProgramID returned here matches the parameter that ProgramMonitorFreeBlock and
    /// SetProgramIDBlock take.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ProgramMonitorRegistBlock(
      int iWinNo,
      int iMode,
      string szFileName,
      out int iProgramID);

    [return: MarshalAs(UnmanagedType.U1)]
    bool ProgramMonitorFreeBlock(
      int iWinNo,
      int iProgramID);

    [return: MarshalAs(UnmanagedType.U1)]
    bool SetProgramIDBlock(
      int iWinNo,
      int iProgramID,
      int iProgramNo);

    void SetIsMonitorSafetyDevice(
      int iWinNo,
      [MarshalAs(UnmanagedType.U1)] bool bIsMonitorSafetyDevice);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetIsMonitorSafetyDevice(
      int iWinNo);
  }
}
