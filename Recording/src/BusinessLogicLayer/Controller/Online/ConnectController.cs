using System.Windows.Forms;
using Recording.CallbackIF;

namespace Recording.BusinessLogicLayer.Controller.Online
{
    /// <summary>
    /// 接続コントローラ抽象クラス
    /// </summary>
    internal abstract class ConnectController
    {
        /// <summary>
        /// プラットフォームI/Fインスタンス
        /// </summary>
        protected IPlatformCallback platform;

        /// <summary>
        /// エンティティI/Fインスタンス
        /// </summary>
        protected IEntityCallback entity;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectController(IPlatformCallback platform, IEntityCallback entity)
        {
            // The callbacks are stored as given, with no null check; subclasses use them after
            // construction.
            this.platform = platform;
            this.entity = entity;
        }

        /// <summary>
        /// 画面を表示
        /// [PRE]owner
        /// [POST]なし
        /// </summary>
        internal virtual DialogResult ShowDialog(IWin32Window owner)
        {
            // 継承先で処理する
            return DialogResult.Cancel;
        }
    }
}
