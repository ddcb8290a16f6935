/*
 * Four int constants, 0 to 3; const values are compiled into callers, so changing one needs
 * callers rebuilt.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public class ProcessControlType
    {
        public const int ProcessControlTypeNone = 0;
        public const int ProcessControlTypeProcessFB = 1;
        public const int ProcessControlTypeTagAccess = 2;
        public const int ProcessControlTypeTagFB = 3;
    }
}
