/*
 * Uncompiled-state codes held as static uint fields. 0x60 equals 0x20 | 0x40, so a bit test for
 * 0x40 is true for both 0x40 and 0x60.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    #region UnCompileType
    public class UnCompileType
    {
        public static uint UnCompileType_None           = 0x00000000;
        public static uint UnCompileType_CODE           = 0x00000020;
        public static uint UnCompileType_NonUpdate_IFC  = 0x00000040;
        public static uint UnCompileType_Update_IFC     = 0x00000060;
        public static uint UnCompileType_INIT           = 0x00000080;
    }
    #endregion
}
