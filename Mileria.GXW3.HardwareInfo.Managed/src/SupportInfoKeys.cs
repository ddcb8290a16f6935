// The GetSupportInfo keys and answers the ST window (239) names: the CPU configuration's device
// suffix restriction, the CPU module's system kind and the controller series it answers. The
// values are chosen (no file gives them); the catalogue answers 0 for a key it does not hold.
namespace Mileria.GXW3.HardwareInfo.Managed
{
    public static class HardwareInformation
    {
        public enum INFORMATION_KIND : ulong { INFO_KIND_CPU_CONFIG = 1 }

        public enum AttributeOfSupport2 : ulong { DEV_SUFFIX_RESTRICTION = 27000 }
    }

    public enum SupportInfoSection : ulong { KindOfCPUModule = 1 }

    public enum EInfoKindShare : uint { SYSTEM = 27100 }

    public enum EMelsecPLCSeries { SERIES_TG = 16, SERIES_RTG = 17 }
}
