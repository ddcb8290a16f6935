/*
 * Holds one condition row: an original and a display row position, four 64-bit condition values
 * and a linked item information. The constructor resets every field through Clear, and Clone
 * builds a new instance by copying each field in turn.
 */
using System;
using Mileria.GXW3.WorkWindow.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>条件決めの型クラス</summary>
    public class ConditionParam : ICloneable
    {
        /// <summary>オリジナル行位置</summary>
        public int OIndex { get; set; }
        /// <summary>表示行位置</summary>
        public int IIndex { get; set; }
        /// <summary>条件値１</summary>
        public Int64 Param1 { get; set; }
        /// <summary>条件値２</summary>
        public Int64 Param2 { get; set; }
        /// <summary>条件値３</summary>
        public Int64 Param3 { get; set; }
        /// <summary>条件値４</summary>
        public Int64 Param4 { get; set; }
        /// <summary>標準品情報へのポインター</summary>
        public ItemInfomation ItemInfo { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConditionParam()
        {
            // Clear is reused here, so a new instance and a cleared one are in the same state:
            // zero positions and values, and no item.
            Clear();
        }

        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            OIndex = 0;
            IIndex = 0;
            Param1 = 0;
            Param2 = 0;
            Param3 = 0;
            Param4 = 0;
            // After a reset no item is linked.
            ItemInfo = null;
        }

        /// <summary>
        /// Clone作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            ConditionParam clone = new ConditionParam();
            clone.OIndex = this.OIndex;
            clone.IIndex = this.IIndex;
            clone.Param1 = this.Param1;
            clone.Param2 = this.Param2;
            clone.Param3 = this.Param3;
            clone.Param4 = this.Param4;
            // ItemInfo is assigned as is and is not cloned itself.
            clone.ItemInfo = this.ItemInfo;
            return clone;
        }
    }
}
