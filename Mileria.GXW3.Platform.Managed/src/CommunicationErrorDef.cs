/*
 * Defines a single public static Int32 error code constant.
 */
using System;

namespace Mileria.GXW3.Platform.Managed
{
    public class CommunicationErrorDef
    {
        public static Int32 lESMon_No_Get_Curvalue = 0x02000010;
    }
}
