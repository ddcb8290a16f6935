namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>
    /// サーキットブロック(ラダーブロック or ファンクションブロック or SFCブロック)
    /// データコンバータ用パラメータクラス
    /// </summary>
    public class ConvertParam
    {
        /// <summary>
        /// 変換前の機械語コード
        /// </summary>
        public byte[] MidCode { get; set; }

        /// <summary>
        /// 変換対象経路グループ開始位置
        /// </summary>
        public int MidCodeStart { get; set; }

        /// <summary>
        /// 変換対象経路グループ終了位置
        /// </summary>
        public int MidCodeNext { get; set; }

        /// <summary>
        /// 文字コードページ
        /// </summary>
        public int CodePage { get; set; }
    }
}
