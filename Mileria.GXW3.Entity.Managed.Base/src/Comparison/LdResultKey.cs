using System;

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
    /// <summary>
    /// ラダー比較結果キー名
    /// </summary>
    public class LdResultKey
    {
        /// <summary>
        /// 連番（列、アドレスは不使用）
        /// </summary>
        public static string Number = "Number";

        /// <summary>
        /// 比較元ステップ（インライン含む。先頭がStF_****）
        /// </summary>
        public static string SrcStep = "SrcStep";

        /// <summary>
        /// 比較元テキスト
        /// </summary>
        public static string SrcText = "SrcText";

        /// <summary>
        /// 比較先ステップ（インライン含む。先頭がStF_****）
        /// </summary>
        public static string DestStep = "DestStep";

        /// <summary>
        /// 比較先テキスト
        /// </summary>
        public static string DestText = "DestText";

        /// <summary>
        /// 比較結果
        /// </summary>
        public static string ResultStatus = "ResultStatus";

        /// <summary>
        /// 比較元ステップタイプ
        /// </summary>
        public static string SrcType = "SrcType";

        /// <summary>
        /// 比較先ステップタイプ
        /// </summary>
        public static string DestType = "DestType";
    }
}
