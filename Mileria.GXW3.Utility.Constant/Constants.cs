using System;

namespace Mileria.GXW3.Utility.Constant
{
    /// <summary>
    /// Kinds of intermediate parameter that the parameter containers named here stamp with
    /// SetIntermediateType (the other containers give their number as a literal).
    /// </summary>
    public static class enumIntermediateParamType
    {
        public const UInt32 eIntermediateParamType_bool = 1;
        public const UInt32 eIntermediateParamType_Integer = 2;
        public const UInt32 eIntermediateParamType_UInteger = 3;
        public const UInt32 eIntermediateParamType_Text = 4;
        public const UInt32 eIntermediateParamType_TimeSpan = 5;
        public const UInt32 eIntermediateParamType_DevRange = 6;
        public const UInt32 eIntermediateParamType_DevRangeList = 7;
        public const UInt32 eIntermediateParamType_InterruptPriority = 8;
        public const UInt32 eIntermediateParamType_ArrangeStaInfo = 9;
        public const UInt32 eIntermediateParamType_NetCComposition = 12;
    }

    /// <summary>Result codes of the parameter containers (0 is success, 1 and above errors).</summary>
    public static class ErrorCode
    {
        public const UInt32 CONTROL_SUCCESS = 0;
    }
}
