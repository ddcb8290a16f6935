// Written from its callers (the ladder editor's NOP insert and pointer edit dialogs, 089): the
// GetSupportInfo document and function numbers of the ladder functions they ask about. Plc is the
// common document (1) the other parts ask under; the function numbers are chosen (no file gives
// them), and the catalogue answers 0 (not supported) for a number it does not hold.
namespace Mileria.GXW3.HardwareInfo.Managed
{
    public static class HWAttribute
    {
        /// <summary>The documents of the catalogue.</summary>
        public enum File : ulong
        {
            Plc = 1,
        }

        /// <summary>The ladder functions of the common document.</summary>
        public enum Plc : ulong
        {
            /// <summary>Ladder NOP insertion by count (1 when supported).</summary>
            LadderItr = 8900,
            /// <summary>Labels and comments in the ladder's timer/counter setting (1 when supported).</summary>
            LadderTCLabelComment = 8901,
        }
    }
}
