/*
 * Keeps one StringTable for this editor inside a Singleton. The private constructor creates the
 * table once, passing this instance. Create then returns that same stored object on every call and
 * does not build a new one.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor
{
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Standard.Managed;

    /// <summary>
    /// ResourceController のファクトリクラスです。
    /// </summary>
    class ResourceControllerFactory : Singleton<ResourceControllerFactory>
    {
        private StringTable m_strintTable;

        /// <summary>
        /// StringTable のオブジェクトを作成します。
        /// </summary>
        private ResourceControllerFactory()
        {
            this.m_strintTable = StringTable.CreateStringTable<ResourceControllerFactory>(this);
        }

        /// <summary>
        /// StringTable のオブジェクトを返します。
        /// </summary>
        internal StringTable Create()
        {
            return this.m_strintTable;
        }
    }
}
