using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// 操作データクラス
    /// </summary>
    internal class OperationData
    {
        /// <summary>
        /// ジャンプ明細リスト
        /// </summary>
        internal List<TagFbRowModel> OperationDataDetailList { set; get; }
    }
}
