namespace Mileria.GXW3.Standard.Managed
{
    public partial class Singleton<T>
    {
        /// <summary>Releases what the single instance holds; a disposable singleton overrides it.</summary>
        public virtual void Dispose()
        {
        }
    }
}
