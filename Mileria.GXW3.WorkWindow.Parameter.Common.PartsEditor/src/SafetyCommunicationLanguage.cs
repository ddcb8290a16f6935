namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// language.txt
    /// </summary>
    internal static class SafetyCommunicationLanguage
    {
        /// <summary>No.</summary>
        public const string NoString = "No.";

        // デバイス文字用文字列定義
        /// <summary>内部リレー M</summary>
        public const string M = "SA\\M";

        /// <summary>入力 X</summary>
        public const string X = "SA\\X";

        /// <summary>出力 Y</summary>
        public const string Y = "SA\\Y";

        /// <summary>リンク B</summary>
        public const string B = "SA\\B";

        /// <summary>データレジスタ D</summary>
        public const string D = "SA\\D";

        /// <summary>リンク W</summary>
        public const string W = "SA\\W";

        /// <summary>タイマ T</summary>
        public const string T = "SA\\T";

        /// <summary>カウンタ C</summary>
        public const string C = "SA\\C";

        /// <summary>積算タイマ ST</summary>
        public const string ST = "SA\\ST";

        /// <summary>システム安全CPU(RnSFCPU)最大8点ユニット</summary>
        public const string R08SFCPU = "R08SFCPU";

        /// <summary>システム安全CPU(RnSFCPU)最大16点ユニット</summary>
        public const string R16SFCPU = "R16SFCPU";

        /// <summary>システム安全CPU(RnSFCPU)最大32点ユニット</summary>
        public const string R32SFCPU = "R32SFCPU";

        /// <summary>システム安全CPU(RnSFCPU)最大120点ユニット</summary>
        public const string R120SFCPU = "R120SFCPU";

        /// <summary>R16NCCPU</summary>
        public const string R16NCCPU = "R16NCCPU";

        /// <summary>CR800-R</summary>
        public const string CR800_R = "CR800-R";
    }
}
