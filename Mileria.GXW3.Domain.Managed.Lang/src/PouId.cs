/*
 * Id of a POU made from a single element id, which is used for both comparing and hashing.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// 要素IDから成るPOU ID
    /// </summary>
    public class PouId : Id
    {
        /// <summary>
        /// 要素ID
        /// </summary>
        public ulong ElementId { get; set; }

        public PouId(ulong elementId)
        {
            ElementId = elementId;
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            // The cast keeps only the low 32 bits, so distinct element ids can share a hash while
            // Equals still tells them apart.
            return (int)ElementId;
        }

        /// <summary>
        /// 同値性の判定
        /// </summary>
        public override bool Equals(object obj)
        {
            PouId id = obj as PouId;
            return id != null && ElementId.Equals(id.ElementId);
        }

        /// <summary>
        /// デバッグ情報を返す
        /// </summary>
        public override string ToString()
        {
            // Debug text; for example, element 12 gives "pouid{12}".
            return "pouid{" + ElementId.ToString() + "}";
        }
    }
}
