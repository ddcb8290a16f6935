/*
 * Id of a label formed from an element id and a row id; both must match for two ids to be equal.
 */
namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// 要素IDと行IDから成るラベルID
    /// </summary>
    public class LabelId : Id
    {
        /// <summary>
        /// 要素ID
        /// </summary>
        public ulong ElementId { get; set; }

        /// <summary>
        /// 行ID
        /// </summary>
        public int RowId { get; set; }

        public LabelId(ulong elementId, int rowId)
        {
            ElementId = elementId;
            RowId = rowId;
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            // The ulong is cast to int before the XOR with the row, so ids that differ only in the
            // high bits of ElementId share a hash; Equals compares the full values.
            return (int)ElementId ^ RowId;
        }

        /// <summary>
        /// 同値性の判定
        /// </summary>
        public override bool Equals(object obj)
        {
            LabelId id = obj as LabelId;
            return (id != null && ElementId == id.ElementId && RowId == id.RowId);
        }
        /// <summary>
        /// デバッグ情報を返す
        /// </summary>
        public override string ToString()
        {
            // Debug text; for example, element 7 and row -2 give "lid{7:-2}".
            return "lid{" + ElementId.ToString() + ":" + RowId.ToString() + "}";

        }
    }
}
