// Stand-in for the native service bus's detacher: the closure (function am's second lambda) that
// a native service's shared pointer calls to hand the service back to the bus; part 208's Module1
// functions keep it by address in the pointer's count block.
namespace Mileria.GXW3.ServiceBus.Native.am.__l2
{
    public struct ServiceDetacher { }
}
