// Stand-in for the native service bus's resource detacher: what a native service hands the managed
// proxy it creates (141's SystemLabelControllerProxy), so the proxy is released with the service.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.ServiceBus.Native
{
    public interface IResourceDetacher
    {
        /// <summary>Keeps the resource until the service is released.</summary>
        void Attach(IDisposable resource);
    }

    /// <summary>Holds the attached resources and disposes them, newest first, when it is disposed.</summary>
    public sealed class ResourceDetacher : IResourceDetacher, IDisposable
    {
        private readonly List<IDisposable> m_resources = new List<IDisposable>();

        public IList<IDisposable> Resources
        {
            get { return m_resources.AsReadOnly(); }
        }

        public void Attach(IDisposable resource)
        {
            if (resource != null)
            {
                m_resources.Add(resource);
            }
        }

        public void Dispose()
        {
            for (int i = m_resources.Count - 1; i >= 0; i--)
            {
                m_resources[i].Dispose();
            }
            m_resources.Clear();
        }
    }
}
