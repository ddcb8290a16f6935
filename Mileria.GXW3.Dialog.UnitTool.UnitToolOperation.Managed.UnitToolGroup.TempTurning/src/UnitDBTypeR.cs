// The R temperature control unit's buffer memory map, which no part of the first commit holds: the
// addresses the handler reads, taken from the R state classes (channel n at + 200 words) and from
// 299's R sensor compensation map of the same unit (error/alarm code, control mode, input range,
// PV, decimal point). The alarm modes and the interval mode have no source in the first commit.
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    class UnitDBTypeR : UnitDB
    {
        public UnitDBTypeR()
            : base(false)
        {
            this.ErrorCode = 0x0000;
            this.AlarmCode = 0x0003;
            this.ControlMode = 0x25;
            this.InputRange = new uint[] { 0x1F5, 0x2BD, 0x385, 0x44D };
            this.PVValue = new uint[] { 0x192, 0x25A, 0x322, 0x3EA };
            this.DecimalPoint = new uint[] { 0x190, 0x258, 0x320, 0x3E8 };
            this.TargetValSet = PerChannel(430);
            this.TargetValMonitor = PerChannel(406);
            this.ControlCycle = PerChannel(504);
        }

        /// <summary>A channel's word: channel 1's address and 200 words on for each next channel.</summary>
        private static uint[] PerChannel(uint ch1)
        {
            return new uint[] { ch1, ch1 + 200, ch1 + 400, ch1 + 600 };
        }
    }
}
