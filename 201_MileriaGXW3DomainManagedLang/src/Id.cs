using System;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// 識別子
    /// </summary>
    [Serializable]
    public abstract class Id
    {
    }
}
