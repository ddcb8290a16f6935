namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    // 基数
    // 値はグリッドで持っている値と一致しているので変更厳禁。
    // 指数の追加は各パラメータを使用しているプラグインに
    // 影響を及ぼすので行わないこと
    public enum BaseNumber
    {
        /// <summary>
        /// Values match those stored in the grid, so renumbering or adding members would break
        /// existing grids and plug-ins.
        /// </summary>
        Decimal = 0,        // 10進数   
        Hex     = 1         // 16進数
    }
}
