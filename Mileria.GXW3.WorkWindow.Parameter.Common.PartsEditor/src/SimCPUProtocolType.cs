/*
 * Integer codes 0 to 3 that select the transport protocol: TCP, UDP, TLS or DTLS.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class SimCPUProtocolType {
        
        public const int TCP = 0;
        
        public const int UDP = 1;
        
        public const int TLS = 2;
        
        public const int DTLS = 3;
    }
}
