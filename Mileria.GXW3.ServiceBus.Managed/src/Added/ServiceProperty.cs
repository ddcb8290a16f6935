using System;
using System.IO;

namespace Mileria.GXW3.ServiceBus.Managed
{
    /// <summary>
    /// Resolves a service key (the full name of the service's interface or class, e.g.
    /// "Ns.IName") to the class that implements it ("Ns.Name"), its proxy ("Ns.NameProxy") and the
    /// assemblies that hold them: the assembly named after the namespace (or after the nearest
    /// enclosing namespace that has one) in the base directory, and its ".Proxy" twin.
    /// </summary>
    internal class ServiceProperty
    {
        private string m_workingPath;
        private string m_key;
        private string m_baseDir;
        private string m_fullName;
        private string m_implPath;
        private string m_proxyPath;

        public ServiceProperty(string workingPath, string key, string baseDir)
        {
            m_workingPath = workingPath;
            m_key = key;
            m_baseDir = baseDir;
        }

        public string Key { get { return m_key; } }

        public string BaseDir { get { return m_baseDir; } }

        public string FullName { get { return m_fullName; } }

        public string FullProxyName { get { return m_fullName + "Proxy"; } }

        public string ImplPath { get { return m_implPath; } }

        public string ProxyPath { get { return m_proxyPath; } }

        /// <summary>
        /// False when the key names no namespace or no assembly for it stands in the base
        /// directory (the working path when none is given).
        /// </summary>
        public bool Initialize()
        {
            if (string.IsNullOrEmpty(m_key))
            {
                return false;
            }
            int dot = m_key.LastIndexOf('.');
            if (dot <= 0)
            {
                return false;
            }
            if (string.IsNullOrEmpty(m_baseDir))
            {
                m_baseDir = m_workingPath;
            }

            string ns = m_key.Substring(0, dot);
            string name = m_key.Substring(dot + 1);
            if (name.Length > 1 && name[0] == 'I' && char.IsUpper(name[1]))
            {
                name = name.Substring(1);
            }
            m_fullName = ns + "." + name;

            for (string asm = ns; asm.Length > 0; asm = asm.Substring(0, Math.Max(0, asm.LastIndexOf('.'))))
            {
                string impl = Path.Combine(m_baseDir, asm + ".dll");
                string proxy = Path.Combine(m_baseDir, asm + ".Proxy.dll");
                if (File.Exists(impl) || File.Exists(proxy))
                {
                    m_implPath = impl;
                    m_proxyPath = proxy;
                    return true;
                }
            }
            return false;
        }
    }
}
