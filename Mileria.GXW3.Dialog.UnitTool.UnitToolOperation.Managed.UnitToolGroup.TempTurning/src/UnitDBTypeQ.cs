// The Q temperature control unit's buffer memory map, which no part of the first commit holds: the
// addresses the handler reads, taken from the Q state classes (channel 1) and from 299's Q sensor
// compensation map of the same unit (error/alarm code, control mode, input range 0x20 apart per
// channel, PV and decimal point one word apart). A Q parameter's address is looked up by its
// variable name (the property of that name); a name with no map here gives 0, as the base does.
// The alarm modes and the interval mode have no source in the first commit.
using System.Reflection;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    class UnitDBTypeQ : UnitDB
    {
        public UnitDBTypeQ()
            : base(true)
        {
            this.ErrorCode = 0x0000;
            this.AlarmCode = 0x602;
            this.ControlMode = 0xB7;
            this.InputRange = new uint[] { 0x20, 0x40, 0x60, 0x80 };
            this.PVValue = new uint[] { 0x09, 0x0A, 0x0B, 0x0C };
            this.DecimalPoint = new uint[] { 0x01, 0x02, 0x03, 0x04 };
            this.tempMeasure = this.PVValue;
            this.TargetValSet = new uint[] { 0x22, 0x42, 0x62, 0x82 };
            this.targetVal = this.TargetValSet;
            this.TargetValMonitor = new uint[] { 25, 26, 27, 28 };
            this.targetvalMonitor = this.TargetValMonitor;
            this.ControlCycle = new uint[] { 0x2F, 0x4F, 0x6F, 0x8F };
        }

        /// <summary>The address of a Q parameter for a channel, from the map's property of that name.</summary>
        public override double GetAddress(string szVariableName, int i)
        {
            PropertyInfo property = typeof(UnitDB).GetProperty(szVariableName ?? "");
            if (property == null)
            {
                return base.GetAddress(szVariableName, i);
            }
            object value = property.GetValue(this, null);
            uint[] perChannel = value as uint[];
            if (perChannel != null)
            {
                return (i >= 0 && i < perChannel.Length) ? perChannel[i] : base.GetAddress(szVariableName, i);
            }
            return (value is uint) ? (uint)value : base.GetAddress(szVariableName, i);
        }
    }
}
