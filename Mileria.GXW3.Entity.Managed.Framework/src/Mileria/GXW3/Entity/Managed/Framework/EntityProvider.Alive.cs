// Written from its caller (the ladder editor, 089, which skips its clean-up once the framework
// has ended): whether the provider's framework handle is still held.
namespace Mileria.GXW3.Entity.Managed
{
    public partial class EntityProvider
    {
        /// <summary>True until the provider has released its framework handle (disposed).</summary>
        public unsafe bool IsAliveFrameworkHandle()
        {
            return _provider != null;
        }
    }
}
