#region 使用的命名空间
using System.Resources;
#endregion

namespace Mileria.GXW3.Resource.Common
{
    public partial class StringID
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public StringID(){}
        #endregion
    }
}
