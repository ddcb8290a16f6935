namespace Mileria.GXW3.Controller.Parameter.Managed.SDCL
{
    /// <summary>
    /// SDCLの使用する XmlNode 名定義クラスです。
    /// </summary>
    internal sealed class SDCLNodes
    {
    }
}
