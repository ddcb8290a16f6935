/*
 * Keeps one StringTable per factory object, built in the private constructor and handed back
 * unchanged by Create.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Controller.Label.Managed
{
    /// <summary>
    /// StringTable保持クラス
    /// </summary>
    class ResourceControllerFactory : Singleton<ResourceControllerFactory>
    {
        /// <summary>
        /// ストリングテーブル
        /// </summary>
        private StringTable m_strintTable;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// シングルトンとして実装しているのでprivateで未実装
        /// </remarks>
        private ResourceControllerFactory()
        {
            // Built once here, with the factory itself passed in as the argument.
            m_strintTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);
        }

        /// <summary>
        /// ストリングテーブルインスタンス取得
        /// </summary>
        /// <returns>ローカルラベルグリッドコントローラ設定済みのストリングテーブルインスタンス</returns>
        internal StringTable Create()
        {
            // Returns the stored table, so repeated calls on the same factory share one instance.
            return m_strintTable;
        }
    }
}
