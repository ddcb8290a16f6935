namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>Document keys of the hardware catalogue's support table (IHWInfoProvider.GetSupportInfo).</summary>
    internal enum SupportArea : ulong
    {
        /// <summary>The CPU's own functions (document 1, as the other GetSupportInfo callers use it).</summary>
        CpuInformation = 1,
    }

    /// <summary>Function keys of the CPU document that Mnemonic reads.</summary>
    internal enum CpuInformationFunction : ulong
    {
        /// <summary>The CPU has file registers (ZR); 1 when supported.</summary>
        UseFileRegister = 25600,
    }

    /// <summary>The keyword type Mnemonic hands the checker's KeywordCheck (Active 0, Passive 1).</summary>
    internal enum CPUSeries
    {
        /// <summary>The older series, whose reserved words are checked passively.</summary>
        M2 = 1,
    }

    /// <summary>The prohibition kind Mnemonic hands the checker's KeywordCheck.</summary>
    internal enum GXW3KeyWordCheckType
    {
        /// <summary>Whether the word is usable as a name.</summary>
        UsableCheck = 1,
    }
}
