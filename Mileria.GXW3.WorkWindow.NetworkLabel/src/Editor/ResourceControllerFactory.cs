/*
 * Builds one string table for the editor's resources in a private constructor and hands it out
 * through Create.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.NetworkLabel.Editor
{
    /// <summary>
    ///     ResourceController生成クラス
    /// </summary>
    internal class ResourceControllerFactory : Singleton<ResourceControllerFactory>
    {
        private StringTable m_strintTable = null;

        /// <summary>
        ///     コンストラクター初期化
        /// </summary>
        private ResourceControllerFactory()
            : base()
        {
            // The table is created once here. Create then returns this same table on every call on
            // the instance, rather than making a new one.
            m_strintTable = StringTable.CreateStringTable<ResourceControllerFactory>(this);
        }

        /// <summary>
        ///     辞書管理クラスオブジェクト生成
        /// </summary>
        /// <returns>辞書管理クラスオブジェクト</returns>
        internal StringTable Create()
        {
            return m_strintTable;
        }
    }
}
