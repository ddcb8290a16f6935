/*
 * Integer-valued Id that equals another IntId exactly when their numbers match, with the number's
 * hash as its own.
 */
namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// 整数識別子
    /// </summary>
    public class IntId : Id
    {
        /// <summary>
        /// ID番号
        /// </summary>
        public int Num { get; set; }

        public IntId(int num)
        {
            Num = num;
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            return Num.GetHashCode();
        }

        /// <summary>
        /// 同値性の判定
        /// </summary>
        public override bool Equals(object obj)
        {
            IntId id = obj as IntId;
            // Only IntId instances match, so an IntId never equals a LabelId or PouId even with
            // the same number.
            return (id != null && Num == id.Num);
        }
        /// <summary>
        /// デバッグ情報を返す
        /// </summary>
        public override string ToString()
        {
            // Debug text; for example, 5 gives "iid{5}".
            return "iid{" + Num.ToString() + "}";
        }
    }
}
