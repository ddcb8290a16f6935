/*
 * Struct type info that also keeps the label infos of its members; if none are passed, Infos is an
 * empty array.
 */
namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ラベルに含まれる構造体の型情報を表す。
    /// </summary>
    public class RichStructTypeInfo : StructTypeInfo
    {
        private LabelInfo[] Infos;

        public RichStructTypeInfo(Id structId, IndexRange[] range = null, params LabelInfo[] infos)
            : base(structId, range)
        {
            this.Infos = infos;
        }

    }
}
