/*
 * Service that builds a new comparison view control on each Create call.
 */
using System;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    public interface IControlCreator : IService, IVersionable
    {
        IBaseControl Create();
    }
}
