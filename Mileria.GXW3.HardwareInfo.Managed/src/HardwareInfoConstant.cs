namespace Mileria.GXW3.HardwareInfo.Managed
{
    /// <summary>
    /// Names for the keys of IHWInfoProvider.GetSupportInfo: the category (docId), the function
    /// (funcId) and the values it answers. CPU is category 1 as the raw calls elsewhere give it;
    /// the function numbers are this catalogue's own keys for the functions the callers name.
    /// </summary>
    public static class HardwareInfoConstant
    {
        public enum CATEGORY : uint
        {
            CPU = 1
        }

        public enum KIND : uint
        {
            GOT_MEMORY = 26600,
            CPU_FXV_SUPPORT_INFO = 26700,
            LINUX_CPU_MEMORY = 26800
        }

        /// <summary>GetSupportInfo answers 0 for a function the model does not support.</summary>
        public enum SUPPORTINFO
        {
            DISABLE = 0,
            ENABLE = 1
        }

        /// <summary>A model's series (PcClass.ucPcSeries), numbered as the project's PcSeries numbers them.</summary>
        public enum PCSeries : byte
        {
            LH = 12
        }
    }
}
