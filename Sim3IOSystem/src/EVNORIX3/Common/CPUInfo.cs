/*
 * Decides whether a CPU type code belongs to a fixed set of enum members. The UInt16 overload
 * keeps only the high byte, then passes the result to the CPUType overload.
 */
using System;
using EVNORIX3.Common;

namespace EVNORIX3.Common
{
    static class CPUInfo
    {
        public static bool IsFX5CPU(UInt16 code)
        {
            // Example: 0x4B40 masks to 0x4B00, which equals FX5UJCPU, so this returns true.
            return IsFX5CPU((CPUType)(code & 0xff00));
        }

        public static bool IsFX5CPU(CPUType code)
        {
            if (CPUType.FX5UCPU == code || CPUType.FX5UJCPU == code || CPUType.FX5SCPU == code)
            {
                return true;
            }

            return false;
        }

        public static bool IsLnHCPU(CPUType code)
        {
            return CPUType.L04HCPU == code || CPUType.L08HCPU == code || CPUType.L16HCPU == code;
        }

    }
}
