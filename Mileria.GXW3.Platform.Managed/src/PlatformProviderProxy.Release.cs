namespace Mileria.GXW3.Platform.Managed
{
    public partial class PlatformProviderProxy
    {
        /// <summary>
        /// The destructor body Dispose runs on both paths: lets go of the native platform
        /// provider; the engine's objects stay with the engine.
        /// </summary>
        private unsafe void bop()
        {
            m_lpcNativePlatformProvider = null;
        }
    }
}
