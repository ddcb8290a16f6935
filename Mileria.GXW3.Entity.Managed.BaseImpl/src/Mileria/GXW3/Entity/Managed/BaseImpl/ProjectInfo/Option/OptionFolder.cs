/*
 * Declares the option folder as a public element; its empty constructor still runs Element's
 * parameterless constructor implicitly.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Option
{
    /// <summary>オプションフォルダ要素</summary>
    public class OptionFolder : Framework.Element, IOptionFolder
    {
        #region コンストラクタ
        public OptionFolder()
        {
        }
        #endregion // コンストラクタ
    }
}
