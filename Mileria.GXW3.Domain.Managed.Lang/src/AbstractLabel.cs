namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ラベル
    /// </summary>
    public abstract class AbstractLabel : SimpleVariable
    {
    }
}
