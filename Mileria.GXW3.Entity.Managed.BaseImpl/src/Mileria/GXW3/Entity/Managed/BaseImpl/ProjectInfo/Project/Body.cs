/*
 * A CompilableData that holds two storage references. Initialize reports success only when
 * GetMilStorage returns a non-null result.
 */
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Storage.Mil;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public partial class Body : CompilableData,IBody
    {
        /// <summary>
        /// Both storages start null; GetMilStorage makes them on first use.
        /// </summary>
        protected DbBlockStorage m_milBlockStorage;
        protected MilStorage m_milStorage;

        /// <summary>
        /// Both storage fields are cleared explicitly here, so nothing is set up until
        /// GetMilStorage runs.
        /// </summary>
        public Body()
        {
            m_milBlockStorage = null;
            m_milStorage = null;
        }

        /// <summary>
        /// U1 marshals the result to native callers as a one-byte value instead of the default
        /// four-byte BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Initialize()
        {
            return (null != GetMilStorage());
        }
    }
}
