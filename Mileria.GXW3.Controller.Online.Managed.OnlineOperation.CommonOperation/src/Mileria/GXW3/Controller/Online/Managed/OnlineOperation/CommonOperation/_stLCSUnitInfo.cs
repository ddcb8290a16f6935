/*
 * Describes one unit slot: series, model and extended model codes, model name, slot number and
 * startup, mounted and slave flags. _stLCSSystemInfo keeps 128.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public class _stLCSUnitInfo
    {
        public byte ucSeries;                   // シリーズ
        public ushort usCode;                   // 形名コード
        public ushort usExCode;                 // 拡張形名コード
        public string szName;                   // 形名
        public byte ucSlot;                     // スロット
        public bool bIsStartup;                 // 起動時有無
        public bool bIsEmpty;                   // 搭載状況
        public bool bIsSlaveSlot;               // スレーブ有無
    }
}
