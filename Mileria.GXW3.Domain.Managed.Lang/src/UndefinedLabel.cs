/*
 * Label known only by a name not yet defined, compared, hashed and cloned by that name.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// 未定義ラベル
    /// </summary>
    public class UndefinedLabel : AbstractLabel
    {
        /// <summary>
        /// ラベル名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">ラベル名</param>
        public UndefinedLabel(string name)
        {
            Name = name;
        }

        /// <summary>
        /// ハッシュ値
        /// </summary>
        public override int GetHashCode()
        {
            // A null name hashes to 0 so that hashing does not throw.
            if (Name != null)
            {
                return Name.GetHashCode();
            }
            return 0;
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
            // Differing hashes rule out a match before the cast, and the cast then drops objects
            // of other types.
            if (GetHashCode() != obj.GetHashCode())
            {
                return false;
            }
            UndefinedLabel ul = obj as UndefinedLabel;
            // Two null names are equal and a null and a non-null name are not; otherwise the names
            // are compared with ordinal string Equals.
            return ul != null && ((Name == null && ul.Name == null) || (Name != null && ul.Name != null && Name.Equals(ul.Name)));
        }

        /// <summary>
        /// クローン
        /// </summary>
        /// <returns>未定義ラベル</returns>
        public override Object Clone()
        {
            // The clone shares the same name string, which is immutable.
            return new UndefinedLabel(Name);
        }
        /// <summary>
        /// デバッグ情報を返す
        /// </summary>
        public override string ToString()
        {
            return "ul{" + Name.ToString() + "}";
        }
    }
}
