/*
 * Builds a string table when the factory is constructed and keeps it in a field, so every Create
 * call on that factory instance returns the same table.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// リソースコントローラファクトリ
    /// </summary>
    class ResourceControllerFactory : Mileria.GXW3.Standard.Managed.Singleton<ResourceControllerFactory>
    {
        #region ■Field

        /// <summary>
        /// リソース文字列テーブル管理
        /// </summary>
        StringTable m_strintTable;
        
        #endregion
        #region ■Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        ResourceControllerFactory()
        {
            // The table is made once per factory instance, with this factory as the argument.
            m_strintTable = StringTable.CreateStringTable<ResourceControllerFactory>(this);
        }

        #endregion
        #region ■Method

        /// <summary>
        /// リソース文字列テーブルを取得する
        /// </summary>
        /// <returns>リソース文字列テーブル</returns>
        internal StringTable Create()
        {
            // No new table is built here; each call returns the reference stored by the
            // constructor.
            return m_strintTable;
        }

        #endregion
    }
}
