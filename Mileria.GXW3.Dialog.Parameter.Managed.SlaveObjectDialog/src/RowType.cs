/*
 * Row indices used by the slave object grid; Title is the fixed header row and Source keys
 * GridDefine.InputLengthMap.
 */
namespace Mileria.GXW3.Dialog.Parameter.Managed.SlaveObjectDialog
{
    public static class RowType
    {
        public static readonly int Title = 0;
        public static readonly int SourceKind = 1;
        public static readonly int SourceType = 2;
        public static readonly int Source = 3;
        public static readonly int Max = 4;
    }
}
