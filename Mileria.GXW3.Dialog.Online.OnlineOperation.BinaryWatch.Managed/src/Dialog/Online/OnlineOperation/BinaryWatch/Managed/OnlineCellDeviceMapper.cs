/*
 * Adds no behaviour of its own: both constructors pass straight through to CellDeviceMapper, the
 * source mapper defaulting to null.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    public class OnlineCellDeviceMapper : CellDeviceMapper
    {
        public OnlineCellDeviceMapper() : base()
        {
        }

        public OnlineCellDeviceMapper(DisplayTypeBinaryData displayType, CellDeviceMapper src = null) : base(displayType, src)
        {
        }
    }
}
