using System;

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
    /// <summary>
    /// Diagram比較結果キー名
    /// </summary>
    public class DiagramResultKey
    {
        /// <summary>連番</summary>
        public static string DRNumber = "Number";

        /// <summary>比較元ステップ（インライン含む。先頭がStF_****）</summary>
        public static string DRSrcStep = "SrcStep";

        /// <summary>比較元テキスト</summary>
        public static string DRSrcText = "SrcText";

        /// <summary>比較先ステップ（インライン含む。先頭がStF_****）</summary>
        public static string DRDestStep = "DestStep";

        /// <summary>比較先テキスト</summary>
        public static string DRDestText = "DestText";

        /// <summary>比較結果</summary>
        public static string DRResultStatus = "ResultStatus";

        /// <summary>比較元アドレス</summary>
        public static string DRSrcPos = "SrcPos";
    }
}
