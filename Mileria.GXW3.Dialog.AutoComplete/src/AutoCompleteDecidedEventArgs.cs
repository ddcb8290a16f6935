using System;

namespace Mileria.GXW3.Dialog.AutoComplete
{
    /// <summary>
    /// 自动补全窗口事件参数
    /// </summary>
    public class AutoCompleteDecidedEventArgs : EventArgs
    {
        /// <summary>
        /// 确定成员值
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 确定成员备注
        /// </summary>
        public string ItemComment { get; set; }

        /// <summary>
        /// 确定成员带"@"标识
        /// </summary>
        public bool ItemAtSign { get; set; }
    }
}
