namespace Mileria.GXW3.Controller.SymbolPos.Managed
{
    /// <summary>
    /// 複数行テキスト要素用のシンボル位置情報を扱うクラスです。
    /// </summary>
    public class MultilineTextPosition
    {
        /// <summary>
        /// ソース内での行アドレスを示す数値【範囲：0～】
        /// ただしアドレス情報がない場合、負の値が設定されます。
        /// </summary>
        public int Row { get; set; }

        /// <summary>
        /// ソース内での列アドレスを示す数値【範囲：0～】
        /// ただしアドレス情報がない場合、負の値が設定されます。
        /// </summary>
        public int Column { get; set; }

        /// <summary>
        /// 文字列の長さを示す数値【範囲：0～】
        /// </summary>
        public int Length { get; set; }
    }
}
