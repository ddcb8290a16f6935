/*
 * Supplies the R-unit address layout: the constructor passes false for IsQUnit and sets each
 * address property to fixed values, with four entries in every array.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeR
{
    class SensorCompUnitDBTypeR : SensorCompUnitDB
    {
        #region コンストラクタ
        /// <summary>
        /// Each array steps by 0xC8 (200) per position; for example, DecimalPoint 0x190, 0x258,
        /// 0x320 and 0x3E8 are 400, 600, 800 and 1000.
        /// </summary>
        public SensorCompUnitDBTypeR()
            : base(false)
        {
            #region 全CPU共通

            this.ErrorCode = 0x0000;
            // ErrorCode is 0 in both layouts, but AlarmCode is 0x0003 here and 0x602 in the Q
            // layout.
            this.AlarmCode = 0x0003;
            this.CompensationKind = new uint[] { 0x234, 0x2FC, 0x3C4, 0x48C };
            this.ControlMode = 0x25;
            this.StopMode = new uint[] { 0x1F7, 0x2BF, 0x387, 0x44F };
            this.Compensation = new uint[] { 0x235, 0x2FD, 0x3C5, 0x48D };
            this.Offset = new uint[] { 0x239, 0x301, 0x3C9, 0x491 };
            this.Gain = new uint[] { 0x23B, 0x303, 0x3CB, 0x493 };
            this.OffsetLatchCommand = new uint[] { 0x236, 0x2FE, 0x3C6, 0x48E };
            // In each group the latch status addresses (0x1A3, 0x1A4) sit below the latch command
            // addresses (0x236, 0x237).
            this.OffsetLatchStatus = new uint[] { 0x1A3, 0x26B, 0x333, 0x3FB };
            this.GainLatchCommand = new uint[] { 0x237, 0x2FF, 0x3C7, 0x48F };
            this.GainLatchStatus = new uint[] { 0x1A4, 0x26C, 0x334, 0x3FC };
            this.InputRange = new uint[] { 0x1F5, 0x2BD, 0x385, 0x44D };
            this.PVValue = new uint[] { 0x192, 0x25A, 0x322, 0x3EA };
            this.DecimalPoint = new uint[] { 0x190, 0x258, 0x320, 0x3E8 };

            #endregion
        }

        #endregion

    }
}
