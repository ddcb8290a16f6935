/*
 * Selects the P device symbol, so the inherited pointer controller collects and prints statements
 * only for pointers whose device symbol is P.
 */
using Mileria.GXW3.Domain.Managed.Lang;
namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// PPOINTER/POINTERデータ制御クラス
    /// </summary>
    public class PStatementDataControl : PIStatementDataControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PStatementDataControl()
            : base()
        {
        }

        /// <summary>
        /// 対象/非対象を判定するポインタのシンボル(定数)を返す。
        /// </summary>
        /// <returns>判定用ポインタシンボル</returns>
        protected override DeviceSymbol TargetPointer()
        {
            return DeviceSymbol.P;
        }
    }
}
