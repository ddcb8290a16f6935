/*
 * Declares an abstraction that holds a comparison result element, which can be set directly or
 * through Initialize.
 */
using System;
using Mileria.GXW3.Standard.Managed.PAC;
using Mileria.GXW3.Entity.Managed.Base.Comparison;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    public interface IBaseAbstraction : IAbstraction
    {
        IBaseResult ResultElement { get; set; }
        void Initialize(IBaseResult e);
    }
}
