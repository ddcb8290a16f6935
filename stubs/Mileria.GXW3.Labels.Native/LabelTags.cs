// Stand-in for the maker's native label engine's header enums: a label's class and category tags
// as the engine writes them into its label CSV (class in hex, category in decimal). The callers
// only compare the numbers, so the enums name no members.

public enum DEF_LABELCLASS_TAG : ushort
{
}

public enum DEF_LABELCATEGORY_TAG : ushort
{
}
