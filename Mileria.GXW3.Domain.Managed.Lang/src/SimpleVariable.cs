namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// 省略可能なフィールドしか持たないシンプルな変数。
    /// 
    /// 本クラスは変数情報の標準表現と同等の表現力を持つことを目的とする。
    /// </summary>
    public class SimpleVariable : Variable
    {
    }
}
