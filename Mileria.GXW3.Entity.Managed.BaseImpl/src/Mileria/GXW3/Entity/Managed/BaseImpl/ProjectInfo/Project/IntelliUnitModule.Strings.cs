namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public partial class IntelliUnitModule
    {
        /// <summary>
        /// Writes a native wide string slot (std::wstring of the 32-bit runtime) as the readers
        /// above take it: up to 7 characters inline, else the address of the characters at byte 0;
        /// the length at byte 16, the capacity at byte 20.
        /// </summary>
        protected unsafe void CnvToNative(string inItem, std.uc* outItem)
        {
            string s = inItem ?? "";
            byte* slot = (byte*)outItem;
            char* chars;
            if (s.Length < 8)
            {
                chars = (char*)slot;
                outItem->_Myres = 7;
            }
            else
            {
                chars = (char*)MfcHeap.Alloc((uint)((s.Length + 1) * 2));
                *(int*)slot = (int)chars;
                outItem->_Myres = s.Length;
            }
            for (int i = 0; i < s.Length; i++) chars[i] = s[i];
            chars[s.Length] = '\0';
            outItem->_Mysize = s.Length;
        }
    }
}
