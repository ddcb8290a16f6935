using System.Diagnostics.CodeAnalysis;

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// UnitCatalogコントロールクラス
    /// </summary>
    public class SOLNORIAUnitCatalogDataCtrl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected SOLNORIAUnitCatalogDataCtrl()
        {
        }

        /// <summary>
        /// 終了時処理
        /// </summary>
        public virtual void Terminate()
        {
        }
    }
}
