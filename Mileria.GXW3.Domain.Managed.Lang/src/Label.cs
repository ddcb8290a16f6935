namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ラベル
    /// </summary>
    public class Label : DefinedLabel
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="id">ラベルID</param>
        public Label(Id id) : base(id) { }

        /// <summary>
        /// クローンする。
        /// </summary>
        /// <returns>複製</returns>
        public override object Clone()
        {
            // The clone shares the same Id instance. Only the label wrapper is new.
            return new Label(Id);
        }
    }

    /// <summary>
    /// 擬似ラベル
    /// </summary>
    public class PseudoLabel : DefinedLabel
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="id">ラベルID</param>
        public PseudoLabel(Id id) : base(id) { }

        /// <summary>
        /// クローンする。
        /// </summary>
        /// <returns>複製</returns>
        public override object Clone()
        {
            // Like Label.Clone, the clone shares the Id instance.
            return new PseudoLabel(Id);
        }
    }
}
