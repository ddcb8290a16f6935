// Missing from this assembly's files: what the device/label memory editors name and no folder
// holds: the graph callback the usage confirmation views (ConfirmDialogControls) draw their bars
// with, the library and function numbers the memory configuration graph asks the hardware
// catalogue for (GetSupportInfo takes them as numbers: library 1 is the parameter editors', as the
// other editors pass it; the graph's function number is this build's choice, one the catalogue
// does not list, so the graph keeps its SRAM rows unless the model's SRAM node is unassigned).
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ConfirmDialogControls
{
    /// <summary>Draws the usage bar of one node at the given size.</summary>
    public delegate Bitmap CreateGraph(uint NodeId, Size size);
}

namespace Mileria.GXW3.Common
{
    public static class LibraryID
    {
        public const ulong ParameterEditors = 1;
    }
}

namespace Mileria.GXW3.HardwareInfo.Managed.Enum
{
    public static class OID
    {
        public const ulong OtherParameterMemoryConfigurationGraph = 11210;
    }
}

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ConfirmDialogControls
{
    using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;

    /// <summary>A range of device numbers, both ends included, as the usage bars draw it.</summary>
    public class Range : IRange
    {
        public uint Min { get; set; }
        public uint Max { get; set; }

        public Range()
        {
        }

        public Range(uint min, uint max)
        {
            Min = min;
            Max = max;
        }
    }
}
