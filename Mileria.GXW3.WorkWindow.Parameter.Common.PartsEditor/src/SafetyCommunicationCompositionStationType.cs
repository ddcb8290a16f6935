namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 局タイプ
    /// </summary>
    internal static class SafetyCommunicationCompositionStationType
    {
        /// <summary>マスター局</summary>
        public const int Master = 4;

        /// <summary>ローカル局</summary>
        public const int Local = 3;

        /// <summary>インテリジェント局</summary>
        public const int IntelligentDevice = 2;

        /// <summary>リモトIO局</summary>
        public const int RemoteDevice = 1;
    }
}
