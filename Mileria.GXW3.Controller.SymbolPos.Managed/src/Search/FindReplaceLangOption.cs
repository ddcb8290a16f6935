namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    /// <summary>
    /// 検索置換共通の言語動作設定
    /// </summary>
    public class FindReplaceLangOption
    {
        /// <summary>
        /// 一括置換機能に反映させる度合いを設定する
        /// </summary>
        public bool ReadReplaceAll { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FindReplaceLangOption()
        {
            // Engines built from this option get whole-document replace disabled unless the flag
            // is set explicitly.
            ReadReplaceAll = false;
        }
    }
}
