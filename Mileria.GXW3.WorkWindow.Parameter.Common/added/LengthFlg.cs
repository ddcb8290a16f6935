// Missing from this assembly's files: the address-length kinds the DNS setting dialog (060) hands
// to IPAddress.EmptyParse, named after IPAddress's editor kinds.
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public static class LengthFlg
    {
        /// <summary>A full four-part address: every part decides whether it is empty.</summary>
        public static uint HardAddress = IPAddress.TypeNomal;
    }
}
