using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// オープン種別
    /// </summary>
    internal static class SafetyCommunicationOpenType
    {
        /// <summary>アクティブオープン</summary>
        public const int Active = 0;

        /// <summary>パッシブオープン</summary>
        public const int Passive = 1;

        /// <summary>未指定</summary>
        public const int None = UInt16.MaxValue;
    }
}
