using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// The operators of an assist block (the PROGRAM ... FCONT section a ladder list holds) that
    /// ListToMilTranslator tells apart by name.
    /// </summary>
    internal static class Assist81MilOperator
    {
        /// <summary>LDFALL: falling-edge load of a device handed to the assist function.</summary>
        public const MilOperator LdFall = MilOperator.LdFall;
    }
}
