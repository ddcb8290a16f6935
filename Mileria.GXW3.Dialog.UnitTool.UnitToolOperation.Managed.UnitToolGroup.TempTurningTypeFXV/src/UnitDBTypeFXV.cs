/*
 * Supplies the concrete address set that the factory from UnitDB.CreateDB builds for every proper
 * code. The constructor passes false to the base, so IsFX3Unit is false, and fills scalar values
 * and four-entry arrays. Array properties not assigned here, such as ProportionalBand or ATBias,
 * stay null, so check them before indexing.
 */
using System.Diagnostics.CodeAnalysis;
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    internal class UnitDBTypeFXV : UnitDB
    {
        public UnitDBTypeFXV() : base(false)
        {
            this.ErrorCode = 0;
            this.AlarmCode = 3;
            this.ControlMode = 37;
            this.ControlMode_GR1 = 0;
            this.ControlMode_GR2 = 8;
            this.ControlModeBitSize = 3;
            this.OutputSignal = 399;
            this.ErrorReset = 2;
            // Most four-entry arrays step by 200 from one index to the next. For example,
            // InputRange[2] is 901, which GetDeviceAddr(1, 901) would render as U1\G901.
            this.InputRange = new uint[] { 501, 701, 901, 1101 };
            this.TempMeasure = new uint[] { 402, 602, 802, 1002 };
            this.DecimalPoint = new uint[] { 400, 600, 800, 1000 };
            this.AlarmMode1 = new uint[] { 533, 733, 933, 1133 };
            this.AlarmMode2 = new uint[] { 534, 734, 934, 1134 };
            this.AlarmMode3 = new uint[] { 535, 735, 935, 1135 };
            this.AlarmMode4 = new uint[] { 536, 736, 936, 1136 };
            this.ControlCycle = new uint[] { 504, 704, 904, 1104 };
            this.TargetValSet = new uint[] { 430, 630, 830, 1030 };
            this.TargetValMonitor = new uint[] { 406, 606, 806, 1006 };
            this.AlarmDeadZone = new uint[] { 531, 731, 931, 1131 };
            this.AlarmVal1 = new uint[] { 434, 634, 834, 1034 };
            this.AlarmVal2 = new uint[] { 435, 635, 835, 1035 };
            this.AlarmVal3 = new uint[] { 436, 636, 836, 1036 };
            this.AlarmVal4 = new uint[] { 437, 637, 837, 1037 };
            this.LowVoltULimit = new uint[] { 591, 791, 991, 1192 };
            this.LowVoltLLimit = new uint[] { 592, 792, 992, 1193 };
            this.EIUpperLimit = new uint[] { 593, 793, 993, 1194 };
            this.EILowerLimit = new uint[] { 594, 794, 994, 1195 };
        }
    }
}
