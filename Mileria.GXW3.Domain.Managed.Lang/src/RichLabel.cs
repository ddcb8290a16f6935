namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ラベル情報付のラベル。
    /// </summary>
    public class RichLabel : DefinedLabel
    {
        /// <summary>
        /// ラベル情報
        /// </summary>
        public LabelInfo Info { get; private set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RichLabel(Id id, LabelInfo info) : base(id) { Info = info; }
    }
}
