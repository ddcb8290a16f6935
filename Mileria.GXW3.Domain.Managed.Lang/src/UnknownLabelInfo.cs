namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// 区分不明のラベル情報
    /// </summary>
    public class UnknownLabelInfo : LabelInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">ラベル名</param>
        /// <param name="domainInfo">ドメイン情報</param>
        /// <param name="vt">ラベル種別</param>
        /// <param name="pt">保持属性</param>
        public UnknownLabelInfo(string name, DomainInfo domainInfo, TypeInfo vt, Persistence pt = Persistence.Non)
            : base(name, domainInfo, vt, pt) { }

        /// <summary>
        /// ラベル区分属性を文字列表現で返す。
        /// EB713 対応（POU表示用ウィンドウに表示するラベルに区分表示が違っている不具合修正）
        /// </summary>
        /// <returns>ラベル区分属性（ラベルを使用している位置によって取るパターンが変化）</returns>
        public override string GetLabelClassExpression()
        {
            // Labels with an unknown class show an empty class string, not "VAR".
            return "";
        }
    }
}
