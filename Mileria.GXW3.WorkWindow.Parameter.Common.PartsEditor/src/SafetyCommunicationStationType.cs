using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 局種別
    /// </summary>
    internal static class SafetyCommunicationStationType
    {
        // ローカル局
        /// <summary>ローカル局</summary>
        public const int Local = 82;

        // インテリジェント局
        /// <summary>インテリジェント局</summary>
        public const int IntelligentDevice = 83;

        // リモートI/O局
        /// <summary>リモートI/O局</summary>
        public const int RemoteDevice = 84;

        /// <summary>リモート局</summary>
        public const int Remote = 86; // V45以降対応

        // マスター局
        /// <summary>マスター局</summary>
        public const int Master = 80;

        /// <summary>固定文字列専用、マスター局の値定義</summary>
        // CCIEFで固定文字列「マスター局」だとエラーになるため
        public const int MasterForField = UInt16.MaxValue;
    }
}
