using System;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog
{
    /// <summary>
    /// Type identifiers for the ModifyValueLogController.
    /// These identifiers indicate the overall type of a particular editor.
    /// Other controllers may have different structures, or a different meaning for types.
    /// For all IDs not defined here, use a type with the value 0.
    /// 編集可能な DB のクラスごとに、異なる整数値を割り当てる。
    /// </summary>
    public class ModifyValueLogDataType
    {
        /// <summary>
        /// The current type is the ValueLogData.
        /// </summary>
        public const int ModifyValueLog = 0x500000;
    }
}
