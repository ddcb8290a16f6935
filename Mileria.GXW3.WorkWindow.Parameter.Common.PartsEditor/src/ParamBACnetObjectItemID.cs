/*
 * Item IDs for the BACnet object kinds, numbered one apart from 551 for the accumulator to 559 for
 * the multistate output.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// BACnetオブジェクトのItem ID
    /// </summary>
    internal static class ParamBACnetObjectItemID
    {
        /// <summary>BACnetOJECT</summary>
        public const uint ITEMID_BACNETOBJECT_ACCUMULATOR = 551;
        /// <summary>
        /// Each ID is one more than the one before it, so a kind's position in this list equals its
        /// ID minus 551. For example, BINARYINPUT 555 is at position 4.
        /// </summary>
        public const uint ITEMID_BACNETOBJECT_ANALOGINPUT = 552;
        public const uint ITEMID_BACNETOBJECT_ANALOGOUTPUT = 553;
        public const uint ITEMID_BACNETOBJECT_ANALOGVALUE = 554;
        public const uint ITEMID_BACNETOBJECT_BINARYINPUT = 555;
        public const uint ITEMID_BACNETOBJECT_BINARYOUTPUT = 556;
        public const uint ITEMID_BACNETOBJECT_BINARYVALUE = 557;
        public const uint ITEMID_BACNETOBJECT_MULTISTATEINPUT = 558;
        public const uint ITEMID_BACNETOBJECT_MULTISTATEOUTPUT = 559;
    }
}
