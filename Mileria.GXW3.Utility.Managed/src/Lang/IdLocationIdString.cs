using static Mileria.GXW3.Utility.Managed.Translator.HierarchyScript;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Utility.Managed.Lang
{
    /// <summary>
    /// Saliaの旧ID文字列との互換性を保つためのフォーマット規約
    /// </summary>
    public class IdLocationIdString
    {
        /// <summary>
        /// 基本ID
        /// </summary>
        public const string Id = "id";
    }
}
