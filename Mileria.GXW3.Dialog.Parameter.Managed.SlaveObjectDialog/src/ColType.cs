/*
 * Column indices for the slave object grid, with Max used as the column count.
 */
namespace Mileria.GXW3.Dialog.Parameter.Managed.SlaveObjectDialog
{
    public static class ColType
    {
        public static readonly int Item = 0;
        public static readonly int Setting = 1;
        public static readonly int Object = 2;
        public static readonly int Max = 3;
    }
}
