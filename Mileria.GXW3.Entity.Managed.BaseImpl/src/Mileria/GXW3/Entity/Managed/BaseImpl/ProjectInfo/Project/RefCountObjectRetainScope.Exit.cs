namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public unsafe partial class RefCountObjectRetainScope
    {
        /// <summary>Leaves the native retain scope: its handle no longer keeps objects alive.</summary>
        private void Exit()
        {
            if (m_lpNative != null) m_lpNative->Handle = 0;
        }
    }
}
