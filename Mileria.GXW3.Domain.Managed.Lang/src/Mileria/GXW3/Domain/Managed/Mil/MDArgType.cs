// Written from its callers (the ladder editor's instruction argument specs, 089): the argument kinds
// of the instruction database beyond MilArgType's, cast to MilArgType when an argument spec is built.
namespace Mileria.GXW3.Domain.Managed.Mil
{
    public enum MDArgType
    {
        /// <summary>A rung (circuit block) argument; numbered past every MilArgType value so that,
        /// cast to MilArgType, it is told apart from them.</summary>
        RUNG = 100,
    }
}
