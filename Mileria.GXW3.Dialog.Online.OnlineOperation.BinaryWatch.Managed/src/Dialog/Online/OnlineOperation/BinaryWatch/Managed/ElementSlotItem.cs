/*
 * Keeps an IElement together with the slot ID it was connected on, so that the connection can be
 * dropped later with Disconnect.
 */
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.SyncfusionWrap.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// デバイスと接続スロットのペアクラス
    /// </summary>
    public class ElementSlotItem
    {
        /// <summary>
        /// エレメント
        /// </summary>
        public IElement Element { get; set; }
        /// <summary>
        /// スロットID
        /// </summary>
        public ulong SlotId { get; set; }

        /// <summary>
        /// 切断
        /// </summary>
        public void Disconnect()
        {
            // A null element or a slot ID of 0 makes this do nothing. SlotId is not cleared
            // afterwards, so a second call disconnects the same slot again.
            if (this.Element != null && 0 < this.SlotId)
            {
                this.Element.Disconnect(this.SlotId);
            }
        }
    }
}
