/*
 * Holds a connection number and a data size as plain 16-bit fields behind virtual properties, with
 * no checks in either setter.
 */
#pragma warning disable CS1591

#pragma warning disable 1591

namespace Mileria.GXW3.Controller.Settings.Managed
{
    using System.Runtime.CompilerServices;

    public class EIPAutoRefreshConnectionData : IEIPAutoRefreshConnectionData
    {
        // 字段
        private ushort m_usConnectionNo;
        /// <summary>
        /// Both fields are ushort, so each holds 0 to 65535 and a new instance reports 0 until a
        /// setter runs.
        /// </summary>
        private ushort m_usDataSize;

        // 属性
        public virtual ushort ConnectionNo
        {
            get
            {
                return this.m_usConnectionNo;
            }
            set
            {
                // Any ushort value is stored as is; nothing ties ConnectionNo and DataSize to each
                // other.
                this.m_usConnectionNo = value;
            }
        }

        public virtual ushort DataSize
        {
            get
            {
                return this.m_usDataSize;
            }
            set
            {
                this.m_usDataSize = value;
            }
        }
    }
}
