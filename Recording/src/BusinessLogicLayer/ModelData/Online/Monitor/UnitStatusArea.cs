/*
 * Wraps a 20-unit block of unit buffer memory, read at ADDRESS through CommunicationAccessor, as a
 * shared instance that exposes the card-ready state.
 */
namespace Recording.BusinessLogicLayer.ModelData.Online.Monitor
{
  using Recording.BusinessLogicLayer.Function.Online;

  internal class UnitStatusArea : BufferMemory
  {
    internal const uint ADDRESS = 0x0000 * 4;
    internal const uint DATA_SIZE = 20;

    /// <summary>
    /// Word offsets of the fields within the block; IsCardReady reads offset 2, which matches
    /// CardRdyLED.
    /// </summary>
    private enum BufferMemoryName
    {
      RunLED = 0x0000,
      ErrLED = 0x0001,
      CardRdyLED = 0x0002,
      OprLED = 0x0004,
      InfoLED = 0x0005,
      FlushRomClearCount_low = 0x000A,
      FlushRomClearCount_high = 0x000B,
      InfoLEDReason = 0x000C,
      TaskRunStatus_low = 0x000F,
      TaskRunStatus_high = 0x0010,
    }

    private static UnitStatusArea instance;
    internal static UnitStatusArea Instance
    {
      get
      {
        if (instance == null)
        {
          instance = new UnitStatusArea();
        }
        return instance;
      }
    }

    internal bool IsCardReady
    {
      get
      {
        return WordToBool(2);
      }
    }


    public UnitStatusArea()
      : base(ADDRESS, DATA_SIZE, DATA_SIZE)
    {
    }

    /// <summary>
    /// デバイスの情報を更新する。
    /// </summary>
    /// <returns></returns>
    internal bool Update()
    {
      // Returns whether the read succeeded and writes the data into rawData, a field inherited
      // from BufferMemory.
      return CommunicationAccessor.ReadBufferMemory(GetDeviceString(ADDRESS), DATA_SIZE, out rawData);
    }

  }
}
