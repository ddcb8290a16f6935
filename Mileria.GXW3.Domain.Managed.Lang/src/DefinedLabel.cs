/*
 * Base for labels identified by an Id, with hashing, equality and debug text all taken from that
 * Id.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// 定義済ラベル
    /// </summary>
    public abstract class DefinedLabel : AbstractLabel
    {
        /// <summary>
        /// ID
        /// </summary>
        public Id Id { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        public DefinedLabel(Id id)
        {
            Id = id;
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// 比較
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Unequal hashes mean unequal Ids, so this rejects before the cast; an object of
            // another type is also rejected here when its hash differs.
            if (GetHashCode() != obj.GetHashCode())
            {
                return false;
            }
            DefinedLabel dl = obj as DefinedLabel;
            // Any DefinedLabel subtype with an equal Id matches, so a Label and a PseudoLabel with
            // the same Id compare equal.
            return dl != null && dl.Id.Equals(Id);
        }
        /// <summary>
        /// デバッグ情報を返す
        /// </summary>
        public override string ToString()
        {
            return Id.ToString();
        }
    }
}
