/*
 * Id pairing a traceability number with a row id. It never equals a LabelId with the same numbers,
 * since Equals requires this exact type. The base ElementId property returns 0 for it.
 */
namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// 要素IDと行IDから成るラベルID
    /// </summary>
    public class LabelTraceabilityId : Id
    {
        /// <summary>
        /// 要素ID
        /// </summary>
        public ulong TraceabilityID { get; set; }

        /// <summary>
        /// 行ID
        /// </summary>
        public int RowId { get; set; }

        public LabelTraceabilityId(ulong traceabilityID, int rowId)
        {
            TraceabilityID = traceabilityID;
            RowId = rowId;
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            // The hash combines the ulong's own hash with the row by XOR; equality needs both
            // fields to be equal.
            return TraceabilityID.GetHashCode() ^ RowId;
        }

        /// <summary>
        /// 同値性の判定
        /// </summary>
        public override bool Equals(object obj)
        {
            LabelTraceabilityId id = obj as LabelTraceabilityId;
            return (id != null && TraceabilityID == id.TraceabilityID && RowId == id.RowId);
        }
        /// <summary>
        /// デバッグ情報を返す
        /// </summary>
        public override string ToString()
        {
            // Debug text in the form "ltid{traceability:row}".
            return "ltid{" + TraceabilityID.ToString() + ":" + RowId.ToString() + "}";

        }
    }
}
