using System;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// Thrown when the check of the connections' PPS against the recommended value fails.
    /// </summary>
    public class MILALIAConnectionCheckPPSRecommendValueException : Exception
    {
        public MILALIAConnectionCheckPPSRecommendValueException()
            : base()
        {
        }
    }
}
