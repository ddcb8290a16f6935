using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// ローカルラベルの実装
    /// </summary>
    public class LocalLabel : LabelBase, ILocalLabel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LocalLabel() : base() { }
    }
}
