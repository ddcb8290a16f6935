// Missing from this assembly's files: the no-argument marker EventTable.FireEvent checks, in the
// form the PVD parameter layer (286) carries it.
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public enum EventParam
    {
        /// <summary>
        /// None is the only member, and its value is zero.
        /// </summary>
        None = 0,
    }
}
