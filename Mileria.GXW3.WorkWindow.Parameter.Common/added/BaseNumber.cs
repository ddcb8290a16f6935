// Missing from this assembly's files: the parameter window's own BaseNumber, in the form the
// PVD parameter layer (286, Mileria.GXW3.WorkWindow.PVDParameter.Common) carries it.
namespace Mileria.GXW3.WorkWindow.Parameter.Common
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
        Hex     = 1,        // 16進数
        /// <summary>The IP address dialogs' name for Decimal.</summary>
        Dec     = Decimal,
    }
}
