/*
 * Bundles an integer range value with a 16-bit compare flag in one mutable value type.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess
{
    public struct ST_RANGE_INFO
    {
        public int rangeValue;
        public ushort compareFlag;

        /// <summary>
        /// A default instance, made without this constructor, leaves both fields zero.
        /// </summary>
        public ST_RANGE_INFO(int rangeValue, ushort compareFlg)
        {
            this.rangeValue = rangeValue;
            this.compareFlag = compareFlg;
        }
    }
}
