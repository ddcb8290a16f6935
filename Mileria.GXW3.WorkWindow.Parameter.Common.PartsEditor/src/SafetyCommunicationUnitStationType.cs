namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
       /// <summary>
        /// ユニットの局種別定義
        /// </summary>
        /// <remarks>ExternalController.hより</remarks>
    internal static class SafetyCommunicationUnitStationType
    {
        /// <summary>マスター局(固定)</summary>
        /// <remarks>ExternalController.h より</remarks>
        public const int Master = 0;

        /// <summary>ローカル局(固定)</summary>
        /// <remarks>ExternalController.h より</remarks>
        public const int Local = 1;


        /// <summary>マスター/ローカル局</summary>
        /// <remarks>
        /// ExternalController.h より
        /// 実際マスター/ローカル局では使用しない
        /// </remarks>
        public const int Master_LR = 4;
    }
}
