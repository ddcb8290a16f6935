/*
 * Gives access to one named device memory for waveform data. The named constructor finds the
 * element with that Name among MakeWaveformCommon.GetDevMemElement(), loads it by id, gets the
 * hardware info provider, and builds a DeviceSet template from device "ZR0". GetValue reads one
 * memory unit per device number with that template, SetValue writes a prepared list as input, and
 * CreateDeviceMemory asks DataOperationProxy to create memory under the stored name. The
 * parameterless constructor leaves every field unset.
 */
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.DataOperationControllerTypeL;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using System.Collections.Generic;
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeL
{
 public class MakeWaveformDevMemAdapter
 {
  private string m_devMemName;
  private IDeviceMemory m_deviceMemoryIF;
  private DeviceSet m_deviceSet;
  private CDeviceAnalyzerProxy m_deviceAnalyzer;
  private IHWInfoProvider m_hwInfoIF;
  private readonly string BASE_DEVICE_NAME = "ZR0";
  private readonly int DEV_MEM_SIZE = 1;

  public MakeWaveformDevMemAdapter()
  {
  }

  public MakeWaveformDevMemAdapter(string devMemName)
  {
   IElement elem;
   this.m_devMemName = devMemName;
   ulong id = 0L;
   // If no name matches, id stays 0 and element 0 is looked up.
   foreach (IElement local1 in MakeWaveformCommon.GetDevMemElement())
   {
    IDeviceMemory iDev = local1 as IDeviceMemory;
    IElement parent = iDev.Parent;
    if (devMemName == iDev.Name)
    {
     id = iDev.Id;
     break;
    }
   }
   elem = new Mileria.GXW3.Entity.Managed.EntityProvider().FindElement(id);
   this.m_deviceMemoryIF = (IDeviceMemory) elem;
   ServiceProvider provider = new ServiceProvider();
   provider.ProvideService<IHWInfoProvider>(out this.m_hwInfoIF);
   this.m_deviceAnalyzer = new CDeviceAnalyzerProxy();
   // The bool result is not checked. After a failure, m_deviceSet keeps whatever was set before
   // the failing step.
   this.GetDeviceSet(out this.m_deviceSet);
  }

  public bool CreateDeviceMemory()
  {
   bool createDevRes = false;
   IDataOperationController dl = new DataOperationProxy();
   if (dl != null)
   {
    createDevRes = dl.CreateDeviceMemory(this.m_devMemName);
   }
   return createDevRes;
  }

  public bool GetValue(int deviceNoStart, int deviceNoEnd, ref List<DeviceMemoryData> memoryDataList)
  {
   // The end is exclusive: a start of 10 and an end of 13 read devices 10, 11 and 12. If a read
   // throws, the method returns false, and the entries added before it stay in the list.
   for (int line = deviceNoStart; line < deviceNoEnd; line++)
   {
    DeviceMemoryData memValue = new DeviceMemoryData();
    DeviceNoSet deviceNoSet = new DeviceNoSet((ulong) line, 0);
    memValue.Device = new DeviceSet(this.m_deviceSet.CodeSet, deviceNoSet, this.m_deviceSet.BitWidth);
    memValue.MemSize = (uint) this.DEV_MEM_SIZE;
    memValue.MemData = new List<ushort>(this.DEV_MEM_SIZE);
    try
    {
     this.m_deviceMemoryIF.GetValue(memValue);
    }
    catch
    {
     return false;
    }
    memoryDataList.Add(memValue);
   }
   return true;
  }

  public bool SetValue(List<DeviceMemoryData> memoryDataList)
  {
   try
   {
    this.m_deviceMemoryIF.SetValue(memoryDataList, SetValueType.Input);
   }
   catch
   {
    return false;
   }
   return true;
  }

  /// <summary>
  /// Looks up the code for "ZR0" with start index 0 and F-mode off, then asks the hardware info for
  /// its bit width. Either failure returns false.
  /// </summary>
  private bool GetDeviceSet(out DeviceSet deviceSet)
  {
   deviceSet = new DeviceSet();
   byte code = 0;
   byte minorCode = 0;
   try
   {
    this.m_deviceAnalyzer.GetDeviceCode(this.BASE_DEVICE_NAME, out code, out minorCode);
   }
   catch (Gxw3Exception)
   {
    return false;
   }
   bool isFModeExpression = false;
   uint startIndex = 0;
   deviceSet.CodeSet = new DeviceCodeSet(code, minorCode, startIndex, isFModeExpression);
   try
   {
    deviceSet.BitWidth = (int) this.m_hwInfoIF.GetBitCount(code, minorCode, startIndex);
   }
   catch
   {
    return false;
   }
   return true;
  }
 }
}
