// Written from its callers and implementers (DeviceValue, BitsDeviceValue in MonitorValue.cs).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility
{
    /// <summary>
    /// A monitored device value that can be read back at any width.
    /// </summary>
    internal interface IDeviceValue
    {
        /// <summary>Size of the value in bits.</summary>
        int BitDataSize { get; }

        BitDeviceValue AsBit();

        WordDeviceValue AsWord();

        DWordDeviceValue AsDWord();

        QWordDeviceValue AsQWord();

        BitsDeviceValue AsBits();
    }
}
