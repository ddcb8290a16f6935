namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// ア命令用トークン
    /// </summary>
    public class MilTokens
    {
        /// <summary>
        /// ア命令を表す文字
        /// </summary>
        public const string MilCommand = "mc";
        /// <summary>
        /// ア命令の注釈を表す文字
        /// </summary>
        public const string MilAnnotation = "ma";
    }
}
