/*
 * Supplies the Q-unit address layout: the constructor passes true for IsQUnit and sets every
 * address property to fixed values.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeR
{
    class SensorCompUnitDBTypeQ : SensorCompUnitDB
    {
        #region コンストラクタ
        /// <summary>
        /// Most arrays step by 0x20 per position (StopMode 0x21, 0x41, 0x61, 0x81), while PVValue
        /// and DecimalPoint step by 1.
        /// </summary>
        public SensorCompUnitDBTypeQ()
            : base(true)
        {

            #region 全CPU共通

            this.ErrorCode = 0x0000;
            this.AlarmCode = 0x602;
            // CompensationKind holds one address here, while the other arrays hold four.
            this.CompensationKind = new uint[]{ 0x311 };
            this.ControlMode = 0xB7;
            this.StopMode = new uint[] { 0x21, 0x41, 0x61, 0x81 };
            this.Compensation = new uint[]{ 0x2D, 0x4D, 0x6D, 0x8D };
            this.Offset = new uint[] { 0x221, 0x241, 0x261, 0x281 };
            this.Gain = new uint[] { 0x223, 0x243, 0x263, 0x283 };
            this.OffsetLatchCommand = new uint[] { 0x224, 0x244, 0x264, 0x284 };
            this.OffsetLatchStatus = new uint[] { 0x225, 0x245, 0x265, 0x285 };
            this.GainLatchCommand = new uint[] { 0x226, 0x246, 0x266, 0x286 };
            this.GainLatchStatus = new uint[]{ 0x227, 0x247, 0x267, 0x287 };
            this.InputRange = new uint[] { 0x20, 0x40, 0x60, 0x80 };
            this.PVValue = new uint[]{ 0x09, 0x0A, 0x0B, 0x0C};
            this.DecimalPoint = new uint[] { 0x01, 0x02, 0x03, 0x04 };

            #endregion
        }
        
        #endregion

    }
}
