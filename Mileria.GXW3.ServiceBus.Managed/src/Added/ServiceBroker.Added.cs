using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.ServiceBus
{
    /// <summary>
    /// The rest of the broker: its creation and release, service lookup for ServiceProvider, the
    /// loading of a proxy's native side, and the preload list (the keys provided so far, saved to
    /// and read back from Service.config).
    /// </summary>
    unsafe internal partial class ServiceBroker
    {
        private readonly Queue<string> m_preloadQueue = new Queue<string>();
        private readonly List<string> m_provided = new List<string>();

        private ServiceBroker()
        {
            string workingPath = Path.GetDirectoryName(typeof(ServiceBroker).Assembly.Location) + Path.DirectorySeparatorChar;
            m_mServer = new Mileria.GXW3.ServiceBus.Managed.ServiceServer(this, workingPath, Versioning.GetAppVersion());
            m_nServer = Module1.CreateNativeServiceServer();
        }

        private void DestroyNativeServiceBroker()
        {
            lock (this)
            {
                if (m_nServer != null)
                {
                    Module1.blt(m_nServer);
                    Module1.DeleteNativeServiceServer(m_nServer);
                    m_nServer = null;
                }
            }
        }

        /// <summary>
        /// Provides the service registered under key, from the base directory (the working path
        /// when baseDir is null or empty).
        /// </summary>
        public bool ProvideService(string key, ref IService service, string baseDir)
        {
            lock (this)
            {
                if (!m_mServer.ProvideService(key, ref service, baseDir))
                {
                    return false;
                }
                if (!m_provided.Contains(key))
                {
                    m_provided.Add(key);
                }
                return true;
            }
        }

        /// <summary>
        /// Loads the native side of the proxy's service and hands its address to the proxy.
        /// </summary>
        public bool LoadNativeImplService(string key, ref IServiceProxy proxy, string baseDir)
        {
            IntPtr impl = Module1.LoadNativeService(m_nServer, Path.Combine(baseDir ?? string.Empty, key));
            if (impl == IntPtr.Zero)
            {
                return false;
            }
            proxy.SetNativeService(impl);
            return !proxy.IsEmpty();
        }

        /// <summary>
        /// Reads the keys listed in a preload file; false when it cannot be read.
        /// </summary>
        public bool PreparePreload(string path)
        {
            lock (this)
            {
                m_preloadQueue.Clear();
                if (!File.Exists(path))
                {
                    return false;
                }
                try
                {
                    var doc = new XmlDocument();
                    doc.Load(path);
                    foreach (XmlElement e in doc.SelectNodes("/Services/Service"))
                    {
                        m_preloadQueue.Enqueue(e.GetAttribute("Key"));
                    }
                }
                catch (XmlException)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Provides the next listed service; false once the list is used up.
        /// </summary>
        public bool Preload()
        {
            string key;
            lock (this)
            {
                if (m_preloadQueue.Count == 0)
                {
                    return false;
                }
                key = m_preloadQueue.Dequeue();
            }
            IService service = null;
            // A service may be a window, which Windows Forms (and libgdiplus under Mono) must
            // create on the thread that runs the main window: once that window runs, the service
            // is provided on its thread.
            System.Windows.Forms.Form main = System.Windows.Forms.Application.OpenForms.Count == 0 ? null : System.Windows.Forms.Application.OpenForms[0];
            if (main != null && main.IsHandleCreated && main.InvokeRequired)
            {
                main.Invoke((Action)(() => ProvideService(key, ref service, null)));
            }
            else
            {
                ProvideService(key, ref service, null);
            }
            return true;
        }

        /// <summary>
        /// Saves the keys of the services provided so far, in the format PreparePreload reads.
        /// </summary>
        public void SavePreloadList(string path)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Services");
            doc.AppendChild(root);
            lock (this)
            {
                foreach (string key in m_provided)
                {
                    XmlElement e = doc.CreateElement("Service");
                    e.SetAttribute("Key", key);
                    root.AppendChild(e);
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            doc.Save(path);
        }
    }
}
