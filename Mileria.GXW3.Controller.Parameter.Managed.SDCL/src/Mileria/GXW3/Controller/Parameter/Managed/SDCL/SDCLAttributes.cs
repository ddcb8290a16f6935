namespace Mileria.GXW3.Controller.Parameter.Managed.SDCL
{
    /// <summary>
    /// SDCLの使用する XmlAttribute 名定義クラスです。
    /// </summary>
    internal sealed class SDCLAttributes
    {
        /// <summary>
        /// コードの表示言語の種別を識別する属性名です。
        /// </summary>
        public const string Language = @"Language";
    }
}
