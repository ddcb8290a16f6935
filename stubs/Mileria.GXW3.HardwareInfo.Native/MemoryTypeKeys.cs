// Stand-in for the native hardware catalogue engine's header enums that the memory operation's
// detail dialog asks GetSupportInfo with: the installed-memory category, its memory-type function
// and the memory types it answers (0 when the model names none). The numbers are this catalogue's
// keys (HardwareInfo.xml lists a model's answer as <Support Doc=".." Func=".." Value=".."/>).

public enum CLASS_TYPE : uint
{
    CT_INSTALL = 2
}

public enum SUPPORT_INDEX : uint
{
    SI_MemoryType = 100
}

public enum EnumMemoryType
{
    MEMORY_TYPE_SRAM = 1,
    MEMORY_TYPE_MRAM = 2
}
